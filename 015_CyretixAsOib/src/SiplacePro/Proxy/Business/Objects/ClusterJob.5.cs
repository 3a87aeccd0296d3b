/*
 * Implements ClusterJob's object lookup by OID and its collection of all child server objects. All
 * three search methods visit the same members in the same fixed order: the setup reference, the
 * job and recipe collections, the XML and count members, the four folders, the inventory, the
 * restriction, then comments and external links. Reference members backed by an Id (setup,
 * folders, inventory, restriction) are created from the session with
 * ObjectInstanceHelper.GetOrCreateServerFromCoupler when their Id is loaded and the field is still
 * null. The result is stored back into the field, so a search can leave new instances cached on
 * this object. Each method ends by calling its On... hook and logs any exception before rethrowing
 * it.
 */
using System;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Extensions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Properties;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ClusterJob :ServerObjectBase
    {
		#region Searching facility

		#region InternalFindObjectDeep
        ///<summary>
        /// Will recursively search for an object with a specific OID
        ///</summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Every exception is logged with the method name and rethrown with a bare throw, so
            // the caller still sees the original stack trace.
            try
            {
				IObject retVal = null;
				
                // This object is checked before any child, so a matching OID never causes a child
                // to be created or searched.
                if (OID_Long == nOid)
                {
                    return this;
                }

				// The reference is created only when the field is empty and its Id is loaded. A
				// reference whose Id is not loaded is skipped entirely, so objects behind it
				// cannot be found. Once created, the instance stays in the field after the search
				// returns.
				if (null == _fieldSetupRef && _fieldSetupRefId.IsLoaded)
                {
                    _fieldSetupRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
				}

				if (null != _fieldSetupRef)
                {
					// A direct match on the referenced object is returned without descending into
					// it.
					if (_fieldSetupRef.OID_Long == nOid)
					{
						return _fieldSetupRef;
					}

					// The search is depth-first and the first hit wins. If two members could yield
					// the same OID, the member checked earlier in this method decides the result.
					retVal = ((InternalIObject)_fieldSetupRef).InternalFindObjectDeep(nOid);
					
					if (null != retVal)
					{
						return retVal;
					}
				}

				// Unlike the Id-backed references, owned members such as this one are never
				// created here. They are searched only if they already exist.
				if (null != _fieldJobs)
				{
					if (_fieldJobs.OID_Long == nOid)
					{
						return _fieldJobs;
					}

					retVal = ((InternalIObject)_fieldJobs).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldCompMaxSetupCounts)
				{
					if (_fieldCompMaxSetupCounts.OID_Long == nOid)
					{
						return _fieldCompMaxSetupCounts;
					}

					retVal = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldXMLClusterParams)
				{
					if (_fieldXMLClusterParams.OID_Long == nOid)
					{
						return _fieldXMLClusterParams;
					}

					retVal = ((InternalIObject)_fieldXMLClusterParams).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldXMLClusterKeyData)
				{
					if (_fieldXMLClusterKeyData.OID_Long == nOid)
					{
						return _fieldXMLClusterKeyData;
					}

					retVal = ((InternalIObject)_fieldXMLClusterKeyData).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldClusterRecipes)
				{
					if (_fieldClusterRecipes.OID_Long == nOid)
					{
						return _fieldClusterRecipes;
					}

					retVal = ((InternalIObject)_fieldClusterRecipes).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldRecipesInAllClusters)
				{
					if (_fieldRecipesInAllClusters.OID_Long == nOid)
					{
						return _fieldRecipesInAllClusters;
					}

					retVal = ((InternalIObject)_fieldRecipesInAllClusters).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldRecipesInclusive)
				{
					if (_fieldRecipesInclusive.OID_Long == nOid)
					{
						return _fieldRecipesInclusive;
					}

					retVal = ((InternalIObject)_fieldRecipesInclusive).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldRecipesExclusive)
				{
					if (_fieldRecipesExclusive.OID_Long == nOid)
					{
						return _fieldRecipesExclusive;
					}

					retVal = ((InternalIObject)_fieldRecipesExclusive).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				// The four folder references follow the same lazy-create, compare, then recurse
				// pattern as the setup reference.
				if (null == _fieldJobFolder && _fieldJobFolderId.IsLoaded)
                {
                    _fieldJobFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldJobFolderId);
				}

				if (null != _fieldJobFolder)
                {
					if (_fieldJobFolder.OID_Long == nOid)
					{
						return _fieldJobFolder;
					}

					retVal = ((InternalIObject)_fieldJobFolder).InternalFindObjectDeep(nOid);
					
					if (null != retVal)
					{
						return retVal;
					}
				}

				if (null == _fieldRecipeFolder && _fieldRecipeFolderId.IsLoaded)
                {
                    _fieldRecipeFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldRecipeFolderId);
				}

				if (null != _fieldRecipeFolder)
                {
					if (_fieldRecipeFolder.OID_Long == nOid)
					{
						return _fieldRecipeFolder;
					}

					retVal = ((InternalIObject)_fieldRecipeFolder).InternalFindObjectDeep(nOid);
					
					if (null != retVal)
					{
						return retVal;
					}
				}

				if (null == _fieldSetupFolder && _fieldSetupFolderId.IsLoaded)
                {
                    _fieldSetupFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldSetupFolderId);
				}

				if (null != _fieldSetupFolder)
                {
					if (_fieldSetupFolder.OID_Long == nOid)
					{
						return _fieldSetupFolder;
					}

					retVal = ((InternalIObject)_fieldSetupFolder).InternalFindObjectDeep(nOid);
					
					if (null != retVal)
					{
						return retVal;
					}
				}

				if (null == _fieldTableFolder && _fieldTableFolderId.IsLoaded)
                {
                    _fieldTableFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldTableFolderId);
				}

				if (null != _fieldTableFolder)
                {
					if (_fieldTableFolder.OID_Long == nOid)
					{
						return _fieldTableFolder;
					}

					retVal = ((InternalIObject)_fieldTableFolder).InternalFindObjectDeep(nOid);
					
					if (null != retVal)
					{
						return retVal;
					}
				}

				// The inventory and restriction references use the same pattern, with their own
				// types passed to GetOrCreateServerFromCoupler.
				if (null == _fieldInventory && _fieldInventoryId.IsLoaded)
                {
                    _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
				}

				if (null != _fieldInventory)
                {
					if (_fieldInventory.OID_Long == nOid)
					{
						return _fieldInventory;
					}

					retVal = ((InternalIObject)_fieldInventory).InternalFindObjectDeep(nOid);
					
					if (null != retVal)
					{
						return retVal;
					}
				}

				if (null == _fieldRestriction && _fieldRestrictionId.IsLoaded)
                {
                    _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
				}

				if (null != _fieldRestriction)
                {
					if (_fieldRestriction.OID_Long == nOid)
					{
						return _fieldRestriction;
					}

					retVal = ((InternalIObject)_fieldRestriction).InternalFindObjectDeep(nOid);
					
					if (null != retVal)
					{
						return retVal;
					}
				}

				// Comments and external links are searched last among the fields, just before the
				// hook.
				if (null != _fieldComments)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}

					retVal = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldExternalLinks)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}

					retVal = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				// The hook covers anything not handled above. Its return value, which may be null,
				// becomes the final result, and null means no match was found anywhere in this
				// subtree.
				retVal = OnInternalFindObjectDeep(nOid);

				return retVal;
			}
			catch(Exception exc)
			{
				// The error is logged before rethrowing, so each ClusterJob on the recursion path
				// adds its own entry as the exception propagates upward.
				Logger.DoLog("ClusterJob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		} 
		#endregion
		
		#region InternalFindServerObject
        ///<summary>
        /// Will recursively search for an object with a specific OID
        ///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// The cast from int to long is lossless, so this overload returns the same result as
			// the long overload for any int value.
			return InternalFindServerObject((long)nServerObjectId);
		}

		///<summary>
		/// Will recursively search for an object with a specific OID
		///</summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Id-backed references are handled differently here than in InternalFindObjectDeep.
            // They are matched on the Id's OID alone and are never searched recursively, so an
            // object that lives inside the setup or a folder is not found through them.
            try
			{
				IObject retVal = null;

				// An OID matching this object returns immediately, before any reference Id is
				// compared.
				if (OID_Long == nServerObjectId)
				{
					return this;
				}

				// The Id is compared without creating the object. For example, with
				// nServerObjectId 42 and a setup Id whose OID is 42, the Setup instance is created
				// or reused and returned. Any other Id value leaves the field untouched.
				if (_fieldSetupRefId.IsLoaded && _fieldSetupRefId.OID == nServerObjectId)
                {
                    // The setup is created only after the Id has matched, so unmatched references
                    // cost nothing.
                    if (_fieldSetupRef == null)
                    {
                        _fieldSetupRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
                    }

                    // A successful match on a reference Id is logged with the requested OID and
                    // the object type found.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetupRef.ObjectType);
                                    return _fieldSetupRef;
				}

				// Owned members are not compared by their own OID here. The comparison is left to
				// their InternalFindServerObject, and the search stops at the first non-null
				// result.
				if (null != _fieldJobs)
				{
					retVal = ((InternalIObject)_fieldJobs).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldCompMaxSetupCounts)
				{
					retVal = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldXMLClusterParams)
				{
					retVal = ((InternalIObject)_fieldXMLClusterParams).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldXMLClusterKeyData)
				{
					retVal = ((InternalIObject)_fieldXMLClusterKeyData).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldClusterRecipes)
				{
					retVal = ((InternalIObject)_fieldClusterRecipes).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldRecipesInAllClusters)
				{
					retVal = ((InternalIObject)_fieldRecipesInAllClusters).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldRecipesInclusive)
				{
					retVal = ((InternalIObject)_fieldRecipesInclusive).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldRecipesExclusive)
				{
					retVal = ((InternalIObject)_fieldRecipesExclusive).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				// Each folder, the inventory and the restriction are matched purely by their Id's
				// OID. The instance is created only on a match, and the method returns at once.
				if (_fieldJobFolderId.IsLoaded && _fieldJobFolderId.OID == nServerObjectId)
                {
				    if (_fieldJobFolder == null)
                    {
                        _fieldJobFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldJobFolderId);                    
				    }

				    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldJobFolder.ObjectType);
								    return _fieldJobFolder;
				}

				if (_fieldRecipeFolderId.IsLoaded && _fieldRecipeFolderId.OID == nServerObjectId)
                {
				    if (_fieldRecipeFolder == null)
                    {
                        _fieldRecipeFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldRecipeFolderId);                    
				    }

				    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRecipeFolder.ObjectType);
								    return _fieldRecipeFolder;
				}

				if (_fieldSetupFolderId.IsLoaded && _fieldSetupFolderId.OID == nServerObjectId)
                {
				    if (_fieldSetupFolder == null)
                    {
                        _fieldSetupFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldSetupFolderId);                    
				    }

				    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetupFolder.ObjectType);
								    return _fieldSetupFolder;
				}

				if (_fieldTableFolderId.IsLoaded && _fieldTableFolderId.OID == nServerObjectId)
                {
				    if (_fieldTableFolder == null)
                    {
                        _fieldTableFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldTableFolderId);                    
				    }

				    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldTableFolder.ObjectType);
								    return _fieldTableFolder;
				}

				if (_fieldInventoryId.IsLoaded && _fieldInventoryId.OID == nServerObjectId)
                {
				    if (_fieldInventory == null)
                    {
                        _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);                    
				    }

				    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldInventory.ObjectType);
								    return _fieldInventory;
				}

				if (_fieldRestrictionId.IsLoaded && _fieldRestrictionId.OID == nServerObjectId)
                {
				    if (_fieldRestriction == null)
                    {
                        _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);                    
				    }

				    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRestriction.ObjectType);
								    return _fieldRestriction;
				}

				// Comments and external links are searched after all reference Ids have been
				// compared, so a matching reference Id wins over a match inside them.
				if (null != _fieldComments)
				{
					retVal = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				if (null != _fieldExternalLinks)
				{
					retVal = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
                        return retVal;
					}
				}

				// If the hook also finds nothing, null is returned to the caller.
				retVal = OnInternalFindServerObject(nServerObjectId);

				return retVal;
			}
			catch(Exception exc)
			{
				// The error is logged before rethrowing, so each object on the recursion path adds
				// its own log entry.
				Logger.DoLog("ClusterJob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		} 
		#endregion
		
		#region InternalGetChildServerObjects
        ///<summary>
        /// Will recursively collect all child server objects into Dictionary dictServerObjects.
        /// The key of the dictionary is the server object. The value indicates the hierarchy level.
        ///</summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
			try
			{
				// nHierarchyLevel is passed by value, so the increment only affects this call.
				// Every child reached from this ClusterJob is recorded at the same level. For
				// example, a call with level 0 records the setup and folders at level 1, and their
				// children at level 2.
				nHierarchyLevel++;
				
				// When bOnlyIncludeLoaded is true, nothing is created. A reference that has not
				// been created yet is skipped together with its whole subtree.
				if (!bOnlyIncludeLoaded && null == _fieldSetupRef && _fieldSetupRefId.IsLoaded)
                {
                    _fieldSetupRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
				}

				// Only server objects are added to the dictionary. The ContainsKey check keeps the
				// level of the first visit and avoids the exception Dictionary.Add throws on a
				// duplicate key. Recursion into the object still happens even if it was already
				// present.
				if (null != _fieldSetupRef && _fieldSetupRef.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldSetupRef))
					{
						dictServerObjects.Add(_fieldSetupRef, nHierarchyLevel);
					}

					((InternalIObject)_fieldSetupRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// Owned members are never added to the dictionary themselves. They are only
				// traversed so that the server objects they reference get collected, and resource
				// objects are not traversed at all.
				if (null != _fieldJobs && !_fieldJobs.IsResourceObject)
				{
					((InternalIObject)_fieldJobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (null != _fieldCompMaxSetupCounts && !_fieldCompMaxSetupCounts.IsResourceObject)
				{
					((InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (null != _fieldXMLClusterParams && !_fieldXMLClusterParams.IsResourceObject)
				{
					((InternalIObject)_fieldXMLClusterParams).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (null != _fieldXMLClusterKeyData && !_fieldXMLClusterKeyData.IsResourceObject)
				{
					((InternalIObject)_fieldXMLClusterKeyData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (null != _fieldClusterRecipes && !_fieldClusterRecipes.IsResourceObject)
				{
					((InternalIObject)_fieldClusterRecipes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (null != _fieldRecipesInAllClusters && !_fieldRecipesInAllClusters.IsResourceObject)
				{
					((InternalIObject)_fieldRecipesInAllClusters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (null != _fieldRecipesInclusive && !_fieldRecipesInclusive.IsResourceObject)
				{
					((InternalIObject)_fieldRecipesInclusive).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (null != _fieldRecipesExclusive && !_fieldRecipesExclusive.IsResourceObject)
				{
					((InternalIObject)_fieldRecipesExclusive).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The folder references use the same pattern as the setup: optionally create, add
				// if it is a server object and not yet present, then recurse.
				if (!bOnlyIncludeLoaded && null == _fieldJobFolder && _fieldJobFolderId.IsLoaded)
                {
                    _fieldJobFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldJobFolderId);
				}

				if (null != _fieldJobFolder && _fieldJobFolder.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldJobFolder))
					{
						dictServerObjects.Add(_fieldJobFolder, nHierarchyLevel);
					}

					((InternalIObject)_fieldJobFolder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (!bOnlyIncludeLoaded && null == _fieldRecipeFolder && _fieldRecipeFolderId.IsLoaded)
                {
                    _fieldRecipeFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldRecipeFolderId);
				}

				if (null != _fieldRecipeFolder && _fieldRecipeFolder.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldRecipeFolder))
					{
						dictServerObjects.Add(_fieldRecipeFolder, nHierarchyLevel);
					}

					((InternalIObject)_fieldRecipeFolder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (!bOnlyIncludeLoaded && null == _fieldSetupFolder && _fieldSetupFolderId.IsLoaded)
                {
                    _fieldSetupFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldSetupFolderId);
				}

				if (null != _fieldSetupFolder && _fieldSetupFolder.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldSetupFolder))
					{
						dictServerObjects.Add(_fieldSetupFolder, nHierarchyLevel);
					}

					((InternalIObject)_fieldSetupFolder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (!bOnlyIncludeLoaded && null == _fieldTableFolder && _fieldTableFolderId.IsLoaded)
                {
                    _fieldTableFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldTableFolderId);
				}

				if (null != _fieldTableFolder && _fieldTableFolder.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldTableFolder))
					{
						dictServerObjects.Add(_fieldTableFolder, nHierarchyLevel);
					}

					((InternalIObject)_fieldTableFolder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The inventory and restriction references use the same optional-create,
				// add-if-absent, recurse sequence.
				if (!bOnlyIncludeLoaded && null == _fieldInventory && _fieldInventoryId.IsLoaded)
                {
                    _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
				}

				if (null != _fieldInventory && _fieldInventory.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldInventory))
					{
						dictServerObjects.Add(_fieldInventory, nHierarchyLevel);
					}

					((InternalIObject)_fieldInventory).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (!bOnlyIncludeLoaded && null == _fieldRestriction && _fieldRestrictionId.IsLoaded)
                {
                    _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
				}

				if (null != _fieldRestriction && _fieldRestriction.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldRestriction))
					{
						dictServerObjects.Add(_fieldRestriction, nHierarchyLevel);
					}

					((InternalIObject)_fieldRestriction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// Comments and external links are traversed last among the fields, at the same
				// incremented level as every other member.
				if (null != _fieldComments && !_fieldComments.IsResourceObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (null != _fieldExternalLinks && !_fieldExternalLinks.IsResourceObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The hook receives the already incremented level, so anything it adds sits at the
				// same depth as the members collected above.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exc)
			{
				// The error is logged before rethrowing, leaving any entries already added to
				// dictServerObjects in place.
				Logger.DoLog("ClusterJob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
		#endregion
	}
}
