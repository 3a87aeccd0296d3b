namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // Proxy Dependencies
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

    using BusinessData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    public sealed partial class GerberData : IProxy, IUndo
    {
        #region Implements: IProxy

        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion Implements: IProxy
        
        #region ProxyBase implementations abstract
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The literal 469 is the association id of the Gerber files list; notifications with
            // that id go to the list, and all others go to the custom hook.
            if (notificationCreate.AID_Int == 469)
            {
                _fieldGerberFiles.ProcessCreateNotification(notificationCreate);
            } 
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The list gets the first chance to handle the deletion; the custom hook is asked only
            // when the list did not handle it.
            if (_fieldGerberFiles.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version and property position are read but never used; every packet goes to
                // the custom hook alone.
                int nVersion = packet.Version;
                int nPropertyPos = packet.PropertyId_Int;

                this.OnCustomProcessUpdateNotification(packet);
            }
        }
        #endregion // ProxyBase implementations abstract

        #region IObject Members

        /// <summary>
        /// Finds the object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }
    
        /// <summary>
        /// Finds a child with specified oid.
        /// </summary>
        /// <param name="nOid">The object id.</param>
        /// <returns>The child object.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject internalObjectReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberData[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                internalObjectReturn = this.InternalFindObject(nOid);
                return internalObjectReturn;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The finally block logs the outcome whether or not an exception was thrown, but
                // outside the debug check, so every lookup is logged.
                if (internalObjectReturn != null)
                {
                    Logger.DoLog("GerberData[{2}].FindObject({0}) found object type: {1}", nOid, internalObjectReturn.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GerberData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Finds the object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Finds a child with specified oid.
        /// </summary>
        /// <param name="nOid">The object id.</param>
        /// <returns>The child object.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject internalObjectReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                internalObjectReturn = this.InternalFindObjectDeep(nOid);
                return internalObjectReturn;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (internalObjectReturn != null)
                {
                    Logger.DoLog("GerberData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, internalObjectReturn.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GerberData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Gets the child with their parents.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The _dict server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // This count includes any entries already in the dictionary before the call.
                Logger.DoLog("GerberData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }

        }

        /// <summary>
        /// Gets the child with their parents.
        /// </summary>
        /// <param name="childObjects">The child objects, with respected index.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }

        }
    
        /// <summary>
        /// Finds a child with specified ID.
        /// </summary>
        /// <param name="nServerObjectId">The object id.</param>
        /// <returns>The child object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a child with specified ID.
        /// </summary>
        /// <param name="nServerObjectId">The object id.</param>
        /// <returns>The child object.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject internalObjectReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            
            try
            {
                internalObjectReturn = this.InternalFindServerObject(nServerObjectId);
                return internalObjectReturn;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (internalObjectReturn != null)
                {
                    Logger.DoLog("GerberData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, internalObjectReturn.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GerberData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Determines if an object is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The object id.</param>
        /// <returns>True if referenced, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Determines if an object is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The object id.</param>
        /// <returns>True if referenced, false otherwise.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool blInternalReturn = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            
            try
            {
                blInternalReturn = this.InternalIsReferencedInHierarchy(nOid);
                return blInternalReturn;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("GerberData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blInternalReturn, OID_Long);
            }
        }
        #endregion // IObject Members

        #region IUndo Members
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled; the custom hook may replace the
            // value that is restored.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object oReturnValue = undoProperty.Value;
            oReturnValue = OnCustomUndo(propertyId, oReturnValue);
            undoProperty.Value = oReturnValue;
        }
        #endregion // IUndo Members

        #region Internal Random access members

        /// <summary>
        /// Find an internal object in this internal object tree based on OID. 
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>
        /// The internal object, otherwise null if not found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Find an internal object in this internal object tree based on OID. 
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>
        /// The internal object, otherwise null if not found.
        /// </returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object is checked first, then the list itself, then its items, and the
                // custom hook last; the first match wins.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject internalObject = null;
                if (_fieldGerberFiles != null)
                {
                    if (_fieldGerberFiles.OID_Long == nOid)
                    {
                        return _fieldGerberFiles;
                    }
                    // The list does the search and may go on into its items; what it finds is
                    // returned as is.
                    internalObject = ((InternalIObject)_fieldGerberFiles).InternalFindObject(nOid);
                    if (internalObject != null)
                    {
                       return internalObject;
                    }
                }
                internalObject = this.OnInternalFindObject(nOid);
                return internalObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Find an internal object in this internal object tree based on OID. 
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>
        /// The internal object, otherwise null if not found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Find an internal object in this internal object tree based on OID. 
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>
        /// The internal object, otherwise null if not found.
        /// </returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject internalObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldGerberFiles != null)
                {
                    if (_fieldGerberFiles.OID_Long == nOid)
                    {
                        return _fieldGerberFiles;
                    }
                    internalObject = ((InternalIObject)_fieldGerberFiles).InternalFindObjectDeep(nOid);
                    if (internalObject != null)
                    {
                       return internalObject;
                    }
                }
                internalObject = this.OnInternalFindObjectDeep(nOid);
                return internalObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Find an internal object in this internal object tree based on server object id. 
        /// </summary>
        /// <param name="nServerObjectId">Server Object ID</param>
        /// <returns>
        /// The internal object, otherwise null if not found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Find an internal object in this internal object tree based on server object id. 
        /// </summary>
        /// <param name="nServerObjectId">Server Object ID</param>
        /// <returns>
        /// The internal object, otherwise null if not found.
        /// </returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject internalObject = null;
                // This object's own id is never compared here; only the list and the custom hook
                // are searched.
                if (_fieldGerberFiles != null)
                {
                    internalObject = ((InternalIObject)_fieldGerberFiles).InternalFindServerObject(nServerObjectId);
                    if (internalObject != null)
                    {
                       return internalObject;
                    }
                }
                internalObject = this.OnInternalFindServerObject(nServerObjectId);
                return internalObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Get a list of all child server objects in the hierarchy blow this one.  
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// If true this function will not include all children, 
        /// but only those that has been loaded.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// The level of parent relation between the first calling object, and the current objects parent.
        /// This should be 0 for the first call, and increased with 1 for each recursive call.
        /// </param>
        /// <param name="dictServerObjects">The dictionary to add objects to.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before children are visited, so they record their depth as
                // one below this object.
                nHierarchyLevel++;
                // Resource lists are skipped so that shared static objects are not gathered as
                // children.
                if ((_fieldGerberFiles != null) && (_fieldGerberFiles.IsResourceObject == false))
                {
                    ((InternalIObject)_fieldGerberFiles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Get a list of all childs in the sub object hierarchy.  
        /// </summary>
        /// <param name="childObjects">Hierarchy of child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list runs parent first and then
                // its descendants.
                childObjects.Add(this);
                // Named and resource lists are left out because they are not owned sub-objects of
                // this one.
                if ((_fieldGerberFiles != null) && (_fieldGerberFiles.IsResourceObject == false) && (_fieldGerberFiles.IsNamedObject == false))
                {
                    ((InternalIObject)_fieldGerberFiles).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Determines if an object is referenced in hierarchy.  
        /// </summary>
        /// <param name="nOid">The object id.</param>
        /// <returns>True if referenced, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Determines if an object is referenced in hierarchy.  
        /// </summary>
        /// <param name="nOid">The object id.</param>
        /// <returns>True if referenced, false otherwise.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // True as soon as the OID matches this object, the list or anything below the
                // list; the custom hook is asked only when none of these match.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldGerberFiles != null)
                {
                    if (_fieldGerberFiles.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldGerberFiles).InternalIsReferencedInHierarchy(nOid))
                    {
                       return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("GerberData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion // Internal Random access members
    }
}
