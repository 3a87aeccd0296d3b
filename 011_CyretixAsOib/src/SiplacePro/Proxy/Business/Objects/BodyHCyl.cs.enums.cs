/*
 * Hierarchy search and child listing for BodyHCyl, used by the public logging wrappers in the
 * other part of the class. Each method first tests this object itself, where that applies, then
 * defers to an On* hook. Any exception is logged at Error level and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;


    using Cyretix.As.Oib.Common.Proxy.Logging;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    #endregion
    
    /// <summary>
    /// BodyHCyl
    /// </summary>
    public sealed partial class BodyHCyl: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Internal methods

        #region InternalFindServerObject
        
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object's own OID returns immediately without consulting the
                // hook.
                if (OID == nOid)
                    return this;

                IObject objFound = null;

                // Otherwise the hook's result is returned as is, including null when nothing is
                // found.
                objFound = OnInternalFindObject(nOid);

                return objFound;
            }
            catch (Exception ex) {
                Logger.DoLog($"BodyHCyl.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
		#region InternalFindServerObjectDeep

		public override IObject InternalFindObjectDeep(int nOid)
		{
            try
            {
                IObject objFound = null;

                // Deep search also checks this object's own OID first. Only then does it ask the
                // hook.
                if (OID == nOid)
                    return this;

                objFound = OnInternalFindObjectDeep(nOid);

                return objFound;
            }
            catch (Exception ex) {
                Logger.DoLog($"BodyHCyl.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		#endregion
		#region InternalFindServerObjectById

        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject objFound = null;

                // No self check here. The result comes only from the hook, so this body itself is
                // never returned by server object id.
                objFound = OnInternalFindServerObject(nServerObjectId);

                return objFound;
            }
            catch (Exception ex) {
                Logger.DoLog($"BodyHCyl.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		#endregion
		#region InternalGetChildServerObjects

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
        {
            try
            {
                // The level is raised by one before the hook runs, so children are reported one
                // level deeper. Called with 2, the hook receives 3. The caller's own value is
                // unchanged.
                ++nHierarchyLevel;

                // include any sub-objects in the server object list returned

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog($"BodyHCyl.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		#endregion
		#region InternalGetChildSubObjects

        public override void InternalGetChildSubObjects(List<IObject> childObjects) 
        {
            try
            {
                // add self as child sub-object
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog($"BodyHCyl.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		#endregion

		#region InternalIsReferencedInHierarchy

        public override bool InternalIsReferencedInHierarchy(int nOid) 
        {
            try
            {
                // An OID equal to this object's own counts as referenced; other ids are decided by
                // the hook.
                if (OID == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog($"BodyHCyl.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		#endregion
		#endregion
	}
}
