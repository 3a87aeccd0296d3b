/*
 * Walks the object graph hanging off a cluster job in two ways: collecting embedded sub-objects
 * into a caller-supplied list, and testing whether a given OID is this job or is reachable through
 * any of its member objects. The collection pass descends only into members that are neither
 * resource objects nor named objects. The reference test checks a wider set of members, including
 * the setup reference, the folders, the inventory and the restriction, regardless of those flags.
 * Both passes finish by calling an On... hook, and both log and rethrow any exception.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Proxy.Architecture.BaseClasses;
    using Proxy.Architecture.Interfaces;
    using Common.Proxy.Logging;
    using Interfaces;
    using System;
    using System.Collections.Generic;

    public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject
    {
        /// <summary>
        /// Appends to childObjects in place and never clears it, so callers can gather several
        /// objects' children into one list; if a member throws partway, entries already added stay
        /// in the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // A member is descended into only when it is non-null and neither a resource
                // object nor a named object; resource or named members, and everything below them,
                // are left out of the list entirely.
                if ((_fieldJobs != null) && !_fieldJobs.IsResourceObject && !_fieldJobs.IsNamedObject)
                {
                    _fieldJobs.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldCompMaxSetupCounts != null) && !_fieldCompMaxSetupCounts.IsResourceObject 
                    && !_fieldCompMaxSetupCounts.IsNamedObject)
                {
                    _fieldCompMaxSetupCounts.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldXMLClusterParams != null) && !_fieldXMLClusterParams.IsResourceObject 
                    && !_fieldXMLClusterParams.IsNamedObject)
                {
                    _fieldXMLClusterParams.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldXMLClusterKeyData != null) && !_fieldXMLClusterKeyData.IsResourceObject 
                    && !_fieldXMLClusterKeyData.IsNamedObject)
                {
                    _fieldXMLClusterKeyData.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldClusterRecipes != null) && !_fieldClusterRecipes.IsResourceObject 
                    && !_fieldClusterRecipes.IsNamedObject)
                {
                    _fieldClusterRecipes.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldRecipesInAllClusters != null) && !_fieldRecipesInAllClusters.IsResourceObject 
                    && !_fieldRecipesInAllClusters.IsNamedObject)
                {
                    _fieldRecipesInAllClusters.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldRecipesInclusive != null) && !_fieldRecipesInclusive.IsResourceObject 
                    && !_fieldRecipesInclusive.IsNamedObject)
                {
                    _fieldRecipesInclusive.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldRecipesExclusive != null) && !_fieldRecipesExclusive.IsResourceObject 
                    && !_fieldRecipesExclusive.IsNamedObject)
                {
                    _fieldRecipesExclusive.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldComments != null) && !_fieldComments.IsResourceObject 
                    && !_fieldComments.IsNamedObject)
                {
                    _fieldComments.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject 
                    && !_fieldExternalLinks.IsNamedObject)
                {
                    _fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }
                // Runs after every built-in member has been visited, so the hook sees childObjects
                // already holding their sub-objects.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                // The bare throw rethrows the original exception with its stack trace intact after
                // logging, so callers still observe the failure.
                Logger.DoLog("ClusterJob.InternalGetChildSubObjects(): Got exception!", 
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Convert.ToInt64 widens an int losslessly, so for example -1 becomes -1L and 7 becomes
        /// 7L, and the result always matches what the long overload returns for that value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Returns true at the first match, either this object's own OID or any member whose OID
        /// matches or whose own hierarchy check reports a match, so members later in the sequence
        /// are not visited once a match is found. Null members are skipped.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A job counts as referenced in its own hierarchy, so passing its own OID returns
                // true before any member is examined.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                // Each member is tested twice: first its own OID directly, then its
                // InternalIsReferencedInHierarchy, which searches that member's subtree in the
                // same way.
                if (_fieldSetupRef != null)
                {
                    if (_fieldSetupRef.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldSetupRef.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Worked example: if nOid is 42 and only _fieldJobs.OID_Long is 42, the method
                // checks this object and the setup reference, then returns true here without
                // touching CompMaxSetupCounts or anything after it.
                if (_fieldJobs != null)
                {
                    if (_fieldJobs.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldJobs.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldCompMaxSetupCounts.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldXMLClusterParams.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldXMLClusterKeyData.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldClusterRecipes.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldRecipesInAllClusters.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldRecipesInclusive.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldRecipesExclusive.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Unlike the child collection above, the folders, inventory and restriction
                // members are also searched here, so an OID inside one of them counts as
                // referenced even though those members never contribute to
                // InternalGetChildSubObjects.
                if (_fieldJobFolder != null)
                {
                    if (_fieldJobFolder.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldJobFolder.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldRecipeFolder.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldSetupFolder.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldTableFolder.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldInventory.InternalIsReferencedInHierarchy(nOid))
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
                    if (_fieldRestriction.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // External links are the last built-in member checked; reaching the end of this
                // block means no member matched.
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // With no match among the members, the answer comes entirely from the
                // OnInternalIsReferencedInHierarchy hook, so any extra reference rules belong
                // there rather than in this sequence of checks.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                // Logged at error level with the exception attached, then rethrown unchanged, so a
                // failure deep in a member's subtree does not turn into a false result.
                Logger.DoLog("ClusterJob.InternalIsReferencedInHierarchy(): Got exception!", 
                    Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
