using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public partial class PatternFeatureEdgel
    {
        /// <summary>
        /// Find the IOject with the Given OID.
        /// This function looks into the cache for the object.
        /// </summary>
        /// <param name="nOid">int</param>
        public override IObject FindObject(int nOid)
        {
            IObject __result = null;

            // Public entry point. The search itself is InternalFindObject, and this method adds
            // logging.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                __result = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The finally block also runs when the search throws, so an error entry is
                // followed by a "did not find" entry.
                if (__result != null)
                {
                    Logger.DoLog("PatternFeatureEdgel[{2}].FindObject({0}) found object type: {1}", nOid, __result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PatternFeatureEdgel[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return __result;
        }

        /// <summary>
        /// Find the IOject with the Given OID.
        /// This function looks into the cache and in the reference for the object.
        /// </summary>
        /// <param name="nOid">int</param>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject __result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                __result = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (__result != null)
                {
                    Logger.DoLog("PatternFeatureEdgel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, __result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PatternFeatureEdgel[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return __result;
        }

        /// <summary>
        /// Get recursively all loaded/unloaded child objects of type ServerObjectBase.
        /// (has 0-1 children).
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">bool</param>
        /// <param name="nHierarchyLevel">int</param>
        /// <param name="dictServerObjects">Dictionary<ServerObjectBase, int></param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try, because the finally block reads dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Count covers every entry in the dictionary, including any the caller added
                // before this call.
                Logger.DoLog("PatternFeatureEdgel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get recursively all loaded/unloaded child objects, which are not of type ServerObjectBase.
        /// </summary>
        /// <param name="childObjects">IList<IObject></param>
        public override void GetChildSubObjects(List<IObject> childObjects)
		{
            // Checked up front, because InternalGetChildSubObjects adds to the list without
            // checking it.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
	 	}

        /// <summary>
        /// Find the IOject with the Id given from the ObjectCach of the local ServerObject.
        /// This function is to be used to find server objects only. Or when the parent relation is not known.
        /// Area to be searched = this.ServerObject.ObjectCache 
        /// </summary>
        /// <param name="nServerObjectId">int</param>
        public override IObject FindServerObject(int nServerObjectId)
        {

            IObject __result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                __result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (__result != null)
                {
                    Logger.DoLog("PatternFeatureEdgel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, __result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PatternFeatureEdgel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return __result;
        }

        /// <summary>
        /// Recursively check if the given object is referenced in the hierarchy (any ancestor or any of its references in hierarchy).
        /// </summary>
        /// <param name="nOid">int</param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bIsReferencedInHierarchy = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Logged on every exit. After an exception the logged value is false.
                Logger.DoLog("PatternFeatureEdgel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, OID);
            }

            return bIsReferencedInHierarchy;
        }

        //Internal Recursive Methods
        /// <summary>
        /// Recursively check if the given object exists on PatternFeatureEdgel or one of it's children.
        /// </summary>
        /// <param name="nOid">int</param>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // This object's own OID is checked first, so a match never reaches the hook.
                if (OID == nOid)
                {
                    return this;
                }

                IObject __result = null;

                __result = OnInternalFindObject(nOid);

                return __result;
            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Recursively check if the given object exists either in or under PatternFeatureEdgel or in the references of PatternFeatureEdgel or its children.
        /// </summary>
        /// <param name="nOid">int</param>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject o = null;
                if (OID == nOid)
                {
                    return this;
                }

                // Only references and children reachable through the hook are searched beyond this
                // object itself.
                o = OnInternalFindObjectDeep(nOid);

                return o;

            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Recursively check if the given server object exists on PatternFeatureEdgel object.
        /// </summary>
        /// <param name="nServerObjectId">int</param>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject __result = null;

                // This object's own id is not compared. The whole search is left to the hook.
                __result = OnInternalFindServerObject(nServerObjectId);

                return __result;
            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Internal recursive method: to be called by from Business Class to find ServerObjects recursively in the hierarchy
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">bool</param>
        /// <param name="nHierarchyLevel">int</param>
        /// <param name="dictServerObjects">IDictionary<ServerObjectBase, int></param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Increments the local copy only. A call with level 2 hands 3 to the hook, and the
                // caller's value is unchanged.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Internal recursive method: to be called by from Business Class to find SubObjects recursively in the hierarchy
        /// </summary>
        /// <param name="childObjects">IList<IObject></param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
            try
            {
                // Added before descending, so the list is in pre-order. List does not remove
                // duplicates, so reusing a list across calls repeats entries.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
	 	}

        #region internal utility methods

        /// <summary>
        /// Recursively check if the given object exists on PatternFeatureEdgel or in the references of PatternFeatureEdgel or one of its children.
        /// </summary>
        /// <param name="nOid">int</param>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // An object counts as referenced in its own hierarchy.
                if (OID == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid); 
            }
            catch (Exception exc)
            {
                Logger.DoLog("PatternFeatureEdgel.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion
    }
}
