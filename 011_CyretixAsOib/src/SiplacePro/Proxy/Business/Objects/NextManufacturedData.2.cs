/*
 * Keeps a client-side proxy of a next-manufactured-data record in step with the server and lets
 * callers search its small object tree. The record aggregates three child proxies, two
 * production-schedule entries and one job entry. Server create, update and delete notifications
 * fill, replace or clear those children, and Undo puts back a stored child reference. The public
 * Find and GetChild methods wrap Internal counterparts with logging. The Internal methods walk the
 * three children in a fixed order before handing over to an On... hook for anything else. Calls to
 * the server go through GetChannel inside a bounded retry loop driven by the session's alive
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Configuration.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Messaging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
        /// <summary>
        /// NextManufacturedData Class
        /// </summary>
    public sealed partial class NextManufacturedData 
    {
        #region methods
        /// <summary>
        /// Tells the server that this object's association, stored in _aid, has changed. The loop
        /// header has no increment: the counter i changes only through the ref argument passed to
        /// ForceCheckAlive or HandleCommunicationError. Those helpers therefore decide how many
        /// attempts are made before the loop ends at MaxNumberOfRetryAttempts. A call that returns
        /// normally breaks out at once.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData.OnUpdatedAssociation()");
            }
            
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    
                    // When the session is marked dead and is not still initializing, no request is
                    // sent. The alive check runs instead, and continue restarts the attempt with
                    // the counter as the helper left it.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                       ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                       continue; // try again
                    }

                    // Sends ServerObjectId, ParentId, ServerObjectId again and the association id
                    // cast to int; the enum itself does not cross the channel.
                    GetChannel().AssociationChanged_Int(ServerObjectId, 
                                                        ParentId,
                                                        ServerObjectId, 
                                                                         (int)_aid);
                    // Only a request that returned marks the service alive again, so later calls
                    // on this session skip the alive check.
                    SessionInstance.IsServiceAlive = true;
                    break; // done dont try again
                }
                catch (CommunicationException comExc)
                {
                    // Communication and socket failures are handed to the helper together with the
                    // counter and the loop tries again; any other exception is logged and rethrown
                    // below without a retry.
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, comExc, SessionInstance);
                }
                catch (SocketException sockExc)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                }
                catch (Exception exc)
                {
                  Logger.DoLog("NextManufacturedData.OnUpdatedAssociation(): Got exception!",
                                 Logger.LogLevel.Error, 
                                 exc);
                    // The bare throw keeps the original stack trace for the caller.
                    throw;
                }
            }
        }
      
        #endregion
    
        #region private methods
        /// <summary>
        /// Resolves the typed service channel by its contract name for this object's session. Every
        /// server request in this class calls it afresh on each attempt rather than keeping the
        /// channel in a field.
        /// </summary>
        private INextManufacturedData GetChannel()
        {
            return SessionManager.GetChannel<INextManufacturedData>("INextManufacturedData", SessionInstance);
        }
        #endregion
        #region IProxy Members

        /// <summary>
        /// Exposes the same channel GetChannel returns, reachable only through the explicit IProxy
        /// interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        /// <summary>
        /// Attaches a child proxy when the server reports one was created under an association of
        /// this object. A field is filled only when it is null or still holds an object with OID 0.
        /// A field already holding an object with a real OID is left as it is, so a repeated create
        /// notification for the same association changes nothing. Both schedule associations build
        /// the same proxy type and differ only in the field they fill.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
            case AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData:
                if (_fieldNextManufacturedProdScheduleData == null || _fieldNextManufacturedProdScheduleData.OID == 0)
                {
                    _fieldNextManufacturedProdScheduleData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.NextManufacturedProductionScheduleData>(SessionInstance, notificationCreate, this);
                }
                break;
            case AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData2:
                if (_fieldNextManufacturedProdScheduleData2 == null || _fieldNextManufacturedProdScheduleData2.OID == 0)
                {
                    _fieldNextManufacturedProdScheduleData2 = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.NextManufacturedProductionScheduleData>(SessionInstance, notificationCreate, this);
                }
                break;
            case AssociationId.NextManufacturedData_m_spNextManufacturedJobData:
                if (_fieldNextManufacturedJobData == null || _fieldNextManufacturedJobData.OID == 0)
                {
                    _fieldNextManufacturedJobData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.NextManufacturedJobData>(SessionInstance, notificationCreate, this);
                }
                break;
            default:
                // Association ids this class does not own go to the custom hook instead of being
                // dropped.
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }

        /// <summary>
        /// Clears the first of the three child fields whose OID matches the deleted sub-object and
        /// returns true. Before clearing, it removes the child from ServerParentNamed when one is
        /// set. Fields are checked in the order schedule data, schedule data 2, job data, and only
        /// one field is cleared per call. When none match, the custom hook decides the result, so
        /// false means neither this class nor the hook owned the OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if(_fieldNextManufacturedProdScheduleData != null)
            {
                if (_fieldNextManufacturedProdScheduleData.OID == nDeleteSubObjectOid)
                {
                   
                    if (ServerParentNamed != null)
                    { 
                        // Removed from the named parent before the field is nulled, because
                        // afterwards this object no longer holds a reference to pass.
                        ServerParentNamed.RemoveSubObject(_fieldNextManufacturedProdScheduleData as IObject);
                    }
                    _fieldNextManufacturedProdScheduleData = null;
                    return true;
                }
            }
            // Checked only when the first schedule child did not match.
            if(_fieldNextManufacturedProdScheduleData2 != null)
            {
                if (_fieldNextManufacturedProdScheduleData2.OID == nDeleteSubObjectOid)
                {
                   
                    if (ServerParentNamed != null)
                    { 
                        ServerParentNamed.RemoveSubObject(_fieldNextManufacturedProdScheduleData2 as IObject);
                    }
                    _fieldNextManufacturedProdScheduleData2 = null;
                    return true;
                }
            }
            // Last of the three fields; a miss here falls through to the custom hook.
            if(_fieldNextManufacturedJobData != null)
            {
                if (_fieldNextManufacturedJobData.OID == nDeleteSubObjectOid)
                {
                   
                    if (ServerParentNamed != null)
                    { 
                        ServerParentNamed.RemoveSubObject(_fieldNextManufacturedJobData as IObject);
                    }
                    _fieldNextManufacturedJobData = null;
                    return true;
                }
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        

        /// <summary>
        /// Applies each packet of an update in order. Each known PropertyId is passed to
        /// SetVersionAndUpdate with the packet version and the field by ref, so that call may
        /// replace the field. NewValue is cast to the field's proxy type: a value of another type
        /// throws InvalidCastException, while null passes the cast. Unknown property ids go to the
        /// custom hook one packet at a time.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version travels with the packet so SetVersionAndUpdate can compare it
                // against the stored one for this property.
                int newVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData: 
                        SetVersionAndUpdate(PropertyId.NextManufacturedData_NextManufacturedProdScheduleData, newVersion, ref _fieldNextManufacturedProdScheduleData, (ProxyBiz.NextManufacturedProductionScheduleData) packet.NewValue);
                        break;
                    case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2: 
                        SetVersionAndUpdate(PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2, newVersion, ref _fieldNextManufacturedProdScheduleData2, (ProxyBiz.NextManufacturedProductionScheduleData) packet.NewValue);
                        break;
                    case PropertyId.NextManufacturedData_NextManufacturedJobData: 
                        SetVersionAndUpdate(PropertyId.NextManufacturedData_NextManufacturedJobData, newVersion, ref _fieldNextManufacturedJobData, (ProxyBiz.NextManufacturedJobData) packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Performs a shallow find on this Server side SiplacePro.NextManufacturedData object.
        /// This method will search itself and it's top-level aggregated objects.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            // Stays null when InternalFindObject throws, so the finally block then logs that
            // nothing was found before the exception propagates.
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData[{1}]:FindObject({0})", 
                             nOid,
                             OID);
            }
            try
            {
                
                retObj = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.FindObject(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
            finally
            {
                // The result message is written whether or not debug logging is on, unlike the
                // start message above.
                if (retObj != null)
                {
                    Logger.DoLog("NextManufacturedData[{2}].FindObject({0}) found object type: {1}", 
                                 nOid, 
                                 retObj.GetType().Name,
                                 OID);

                }
                else
                {
                    Logger.DoLog("NextManufacturedData[{1}].FindObject({0}) did not find Object",
                                 nOid,
                                 OID);
                }
            }
            return retObj;
        }
        
        /// <summary>
        /// Performs a deep find on the entire object hierarchy.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            // Starts null and is only set on a normal return from the deep search, which the
            // finally block relies on.
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData[{1}]:FindObjectDeep({0})", 
                                 nOid, 
                                 OID);
            }
            try
            {
               // The deep search checks this object first, then walks the children through their
               // own deep searches.
               retObj = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.FindObjectDeep(): Got exception!",
                                 Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logged on every exit, including an exception, in which case the not-found branch
                // runs.
                if ((retObj != null))
                {
                    Logger.DoLog("NextManufacturedData[{2}].FindObjectDeep({0}) found object type: {1}", 
                                 nOid, 
                                 retObj.GetType().Name,
                                 OID);

                }
                else
                {
                    Logger.DoLog("NextManufacturedData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return retObj;
        }
      
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before any logging because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
      
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData[{2}]:GetChildServerObjects({0},{1})", 
                                 bOnlyIncludeLoaded, 
                                 nHierarchyLevel,
                                 OID);
            }
            
            try
            {
                // Passes the caller's level unchanged; the increment happens inside the internal
                // method.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, 
                                              nHierarchyLevel, 
                                              dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.GetChildServerObjects(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
            finally
            {
                // Count is the size of the whole dictionary, including entries the caller put
                // there before this call, not only those added here.
                Logger.DoLog("NextManufacturedData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", 
                                 bOnlyIncludeLoaded, 
                                 nHierarchyLevel,
                                 OID,
                                 dictServerObjects.Count);
            }     
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        { 
            // Rejects null up front; InternalGetChildSubObjects would otherwise fail on its first
            // Add.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            
            try
            {
                InternalGetChildSubObjects(childObjects); 
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.GetChildSubObjects(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
        }

        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData[{1}]:FindServerObject({0})", 
                             nServerObjectId,
                             OID);
            }
            try
            {
                // Unlike FindObject, the search starts at the children: InternalFindServerObject
                // never compares this object's own id.
                retObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.FindServerObject(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
            finally
            {
                // Null after an exception as well as after a real miss, so both log the same
                // not-found message.
                if (retObj != null)
                {
                    Logger.DoLog("NextManufacturedData[{2}].FindServerObject({0}) found object type: {1}", 
                                 nServerObjectId, 
                                 retObj.GetType().Name,
                                 OID);

                }
                else
                {
                    Logger.DoLog("NextManufacturedData[{1}].FindServerObject({0}) did not find Object",
                                 nServerObjectId,
                                 OID);
                }
            }
            return retObj;
        }


        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bRetVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                // Recurses through this object and its children; the wrapper adds only logging.
                bRetVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.IsReferencedInHierarchy(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
            finally
            {
                // On an exception this logs false, the initial value, before the exception is
                // rethrown.
                Logger.DoLog("NextManufacturedData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID);
            }
            return bRetVal;
        }
                             
        #region Undo Support

        /// <summary>
        /// Restores one child reference recorded for rollback, reading only the first UndoProperty
        /// of the operation. For a known PropertyId, the current child is first detached from the
        /// sub-object cache with its parent cleared, unless it is the very instance being restored.
        /// The stored value is then cast back to the field type, given this object as parent, and
        /// added to the server-object sub-object cache. The property setters record the old field
        /// value with RollbackManager.Set under these same PropertyIds.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty up = operation[0];
            PropertyId propId = up.Id;
            object value = up.Value;
            
            switch(propId)
            {
                case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData: 
          
                    // Logged before the swap, so Value shows the child being replaced and Orig
                    // Value the one being restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "]" +
                                     " OID [" + OID + "]" +
                                     " PropertyId [" + propId + "]" +
                                     " Value ] [" + _fieldNextManufacturedProdScheduleData +  "]" +
                                     " Orig Value = [" + value + "].", "Undo");
                   
                    // The ReferenceEquals test keeps an undo that restores the same instance from
                    // detaching the child and then reattaching it.
                    if (_fieldNextManufacturedProdScheduleData != null && 
                        !ReferenceEquals(_fieldNextManufacturedProdScheduleData, value))
                    {
                        _fieldNextManufacturedProdScheduleData.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    object tempNextManufacturedProdScheduleData = _fieldNextManufacturedProdScheduleData;
                    
                    // A stored value of another type throws InvalidCastException at this cast;
                    // null is allowed and leaves the field empty.
                    _fieldNextManufacturedProdScheduleData = (ProxyBiz.NextManufacturedProductionScheduleData)(value);
                    
                    // Only a non-null restored child is re-parented and cached; restoring null
                    // just empties the field.
                    if (_fieldNextManufacturedProdScheduleData != null)
                    {
                        _fieldNextManufacturedProdScheduleData.SetParent(this, false, true);
                        
                        // Add to the object's server object sub object cache
                        _fieldNextManufacturedProdScheduleData.AddToServerObjectSubObjectCache(this);
                    }

                    value = tempNextManufacturedProdScheduleData;
                    break;
            
                // Same steps as the first schedule case, applied to the second schedule field.
                case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2: 
          
                    Logger.DoLog("Object [" + ObjectTypeName + "]" +
                                     " OID [" + OID + "]" +
                                     " PropertyId [" + propId + "]" +
                                     " Value ] [" + _fieldNextManufacturedProdScheduleData2 +  "]" +
                                     " Orig Value = [" + value + "].", "Undo");
                   
                    if (_fieldNextManufacturedProdScheduleData2 != null && 
                        !ReferenceEquals(_fieldNextManufacturedProdScheduleData2, value))
                    {
                        _fieldNextManufacturedProdScheduleData2.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    object tempNextManufacturedProdScheduleData2 = _fieldNextManufacturedProdScheduleData2;
                    
                    _fieldNextManufacturedProdScheduleData2 = (ProxyBiz.NextManufacturedProductionScheduleData)(value);
                    
                    if (_fieldNextManufacturedProdScheduleData2 != null)
                    {
                        _fieldNextManufacturedProdScheduleData2.SetParent(this, false, true);
                        
                        // Add to the object's server object sub object cache
                        _fieldNextManufacturedProdScheduleData2.AddToServerObjectSubObjectCache(this);
                    }

                    value = tempNextManufacturedProdScheduleData2;
                    break;
            
                // Same steps again for the job child, with the cast to the job proxy type.
                case PropertyId.NextManufacturedData_NextManufacturedJobData: 
          
                    Logger.DoLog("Object [" + ObjectTypeName + "]" +
                                     " OID [" + OID + "]" +
                                     " PropertyId [" + propId + "]" +
                                     " Value ] [" + _fieldNextManufacturedJobData +  "]" +
                                     " Orig Value = [" + value + "].", "Undo");
                   
                    if (_fieldNextManufacturedJobData != null && 
                        !ReferenceEquals(_fieldNextManufacturedJobData, value))
                    {
                        _fieldNextManufacturedJobData.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    object tempNextManufacturedJobData = _fieldNextManufacturedJobData;
                    
                    _fieldNextManufacturedJobData = (ProxyBiz.NextManufacturedJobData)(value);
                    
                    if (_fieldNextManufacturedJobData != null)
                    {
                        _fieldNextManufacturedJobData.SetParent(this, false, true);
                        
                        // Add to the object's server object sub object cache
                        _fieldNextManufacturedJobData.AddToServerObjectSubObjectCache(this);
                    }

                    value = tempNextManufacturedJobData;
                    break;
            
                default:
                    // Property ids other than the three children go to the custom undo hook.
                    value = OnCustomUndo(propId, value);
                    break;
            }
        }
      
        #endregion

        #region Internal Child Object Processing 

        /// <summary>
        /// Searches this object, then each child subtree depth first in the order schedule data,
        /// schedule data 2, job data, and returns the first match. Example: when nOid belongs to an
        /// object found only under the job child, both schedule subtrees are searched and return
        /// null before the job child's search returns the object. If nothing matches,
        /// OnInternalFindObject decides, so null means neither the fields nor the hook had it.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // Comparing the own OID first means a child carrying the same OID is never
                // returned.
                if (OID == nOid)
                {
                    return this;
                }
              
                IObject foundObject = null;
            
                
                if(_fieldNextManufacturedProdScheduleData != null)
                {
                    foundObject = ((InternalIObject)(_fieldNextManufacturedProdScheduleData)).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    // The child's own OID is also compared when its recursive search returned
                    // nothing.
                    if (_fieldNextManufacturedProdScheduleData.OID == nOid)
                    {
                        return _fieldNextManufacturedProdScheduleData;
                    }
                }
                
                
                
                if(_fieldNextManufacturedProdScheduleData2 != null)
                {
                    foundObject = ((InternalIObject)(_fieldNextManufacturedProdScheduleData2)).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldNextManufacturedProdScheduleData2.OID == nOid)
                    {
                        return _fieldNextManufacturedProdScheduleData2;
                    }
                }
                
                
                
                if(_fieldNextManufacturedJobData != null)
                {
                    foundObject = ((InternalIObject)(_fieldNextManufacturedJobData)).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldNextManufacturedJobData.OID == nOid)
                    {
                        return _fieldNextManufacturedJobData;
                    }
                }
                
                
                
                // Reached only after all three children missed.
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.InternalFindObject(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
        }
        
        /// <summary>
        /// Same walk and order as InternalFindObject, but each child is asked through
        /// InternalFindObjectDeep. How far the search reaches below a child therefore depends on
        /// that child's deep implementation.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            
            try
            {
              IObject foundObject = null;
            	// This object wins over any descendant that carries the same OID.
            	if (OID == nOid)
              {
                  return this;
              }
              
              
                if(_fieldNextManufacturedProdScheduleData != null)
                {
                    foundObject = ((InternalIObject)(_fieldNextManufacturedProdScheduleData)).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldNextManufacturedProdScheduleData.OID == nOid)
                    {
                        return _fieldNextManufacturedProdScheduleData;
                    }
                }
                
              
              
                if(_fieldNextManufacturedProdScheduleData2 != null)
                {
                    foundObject = ((InternalIObject)(_fieldNextManufacturedProdScheduleData2)).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldNextManufacturedProdScheduleData2.OID == nOid)
                    {
                        return _fieldNextManufacturedProdScheduleData2;
                    }
                }
                
              
              
                if(_fieldNextManufacturedJobData != null)
                {
                    foundObject = ((InternalIObject)(_fieldNextManufacturedJobData)).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldNextManufacturedJobData.OID == nOid)
                    {
                        return _fieldNextManufacturedJobData;
                    }
                }
                
              
            	// The deep hook runs only when neither this object nor any of the three subtrees
            	// matched.
            	foundObject = OnInternalFindObjectDeep(nOid);
            	return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.InternalFindObjectDeep(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
        }
        
        /// <summary>
        /// Looks for a server object by id among the three child subtrees in the same field order,
        /// then asks the hook. Neither this object nor the children's OIDs are compared here; a
        /// match can come only from a child's own InternalFindServerObject or the hook.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
              IObject foundObject = null;
             
                if(_fieldNextManufacturedProdScheduleData != null)
                {
                    foundObject = ((InternalIObject)(_fieldNextManufacturedProdScheduleData)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
              
              
                if(_fieldNextManufacturedProdScheduleData2 != null)
                {
                    foundObject = ((InternalIObject)(_fieldNextManufacturedProdScheduleData2)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
              
              
                if(_fieldNextManufacturedJobData != null)
                {
                    foundObject = ((InternalIObject)(_fieldNextManufacturedJobData)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
              
              
            	// Hook result is returned as is, so null means not found anywhere below this
            	// object.
            	foundObject = OnInternalFindServerObject(nServerObjectId);
            
            
            	return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.InternalFindServerObject(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
        }
        
        /// <summary>
        /// Collects the child server objects below this object into dictServerObjects.
        /// nHierarchyLevel is a value parameter, so the increment affects only what children and
        /// the hook receive. Example: a call with level 2 hands level 3 to each child and to
        /// OnInternalGetChildServerObjects. Null children and resource objects are skipped, and
        /// this object adds no entry of its own.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
              
                
                // Resource objects are not descended into, so nothing below them is collected
                // through this path.
                if(_fieldNextManufacturedProdScheduleData != null && !_fieldNextManufacturedProdScheduleData.IsResourceObject)
                {
                    ((InternalIObject)(_fieldNextManufacturedProdScheduleData)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
              
                
                if(_fieldNextManufacturedProdScheduleData2 != null && !_fieldNextManufacturedProdScheduleData2.IsResourceObject)
                {
                    ((InternalIObject)(_fieldNextManufacturedProdScheduleData2)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
              
                
                if(_fieldNextManufacturedJobData != null && !_fieldNextManufacturedJobData.IsResourceObject)
                {
                    ((InternalIObject)(_fieldNextManufacturedJobData)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
              
              
            	// The hook receives the already incremented level, the same one the children got.
            	OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.InternalGetChildServerObjects(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
        }
        
        /// <summary>
        /// Appends this object to childObjects first, then whatever each child's method adds, in
        /// field order, so the list has the parent before its descendants. Children that are null,
        /// resource objects or named objects are not descended into.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
              
                // Named children are excluded as well as resource ones, which the server-object
                // walk above does not check.
                if (_fieldNextManufacturedProdScheduleData != null && !_fieldNextManufacturedProdScheduleData.IsResourceObject && !_fieldNextManufacturedProdScheduleData.IsNamedObject)
                {
                    ((InternalIObject)(_fieldNextManufacturedProdScheduleData)).InternalGetChildSubObjects(childObjects);
                }
              
                if (_fieldNextManufacturedProdScheduleData2 != null && !_fieldNextManufacturedProdScheduleData2.IsResourceObject && !_fieldNextManufacturedProdScheduleData2.IsNamedObject)
                {
                    ((InternalIObject)(_fieldNextManufacturedProdScheduleData2)).InternalGetChildSubObjects(childObjects);
                }
              
                if (_fieldNextManufacturedJobData != null && !_fieldNextManufacturedJobData.IsResourceObject && !_fieldNextManufacturedJobData.IsNamedObject)
                {
                    ((InternalIObject)(_fieldNextManufacturedJobData)).InternalGetChildSubObjects(childObjects);
                }
              
              
            	// The hook runs after the three children, so its additions come last in the list.
            	OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.InternalGetChildSubObjects(): Got exception!", 
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
        }

        /// <summary>
        /// Returns true when nOid is this object or appears in any of the three child subtrees. For
        /// each child it checks the recursive answer and then the child's own OID; otherwise the
        /// hook decides. The walk stops at the first true.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
            	if (OID == nOid)
                {
                    return true;
                }
                
                if(_fieldNextManufacturedProdScheduleData != null)
                {
                    if (((InternalIObject)(_fieldNextManufacturedProdScheduleData)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // Covers a child whose recursive check returned false even though its own OID
                    // matches.
                    if (_fieldNextManufacturedProdScheduleData.OID == nOid)
                    {
                        return true;
                    }
                }
                
                if(_fieldNextManufacturedProdScheduleData2 != null)
                {
                    if (((InternalIObject)(_fieldNextManufacturedProdScheduleData2)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldNextManufacturedProdScheduleData2.OID == nOid)
                    {
                        return true;
                    }
                }
                
                if(_fieldNextManufacturedJobData != null)
                {
                    if (((InternalIObject)(_fieldNextManufacturedJobData)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldNextManufacturedJobData.OID == nOid)
                    {
                        return true;
                    }
                }
                
                // Only reached when no field matched; the hook's answer becomes the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedData.InternalIsReferencedInHierarchy(): Got exception!",
                             Logger.LogLevel.Error, 
                             e);
                throw;
            }
        }
        #endregion
}
}
