#region ***** Using Directives *****
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ServiceBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataNoti = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Tool Generated Code.")]
    public partial class Apc : ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
#region ***** Properties *****
        /// <summary>
        /// The session manager supplies the channel for each call, so a reconnect inside the
        /// session is picked up on the next call.
        /// </summary>
        private ServiceBiz.IApc GetChannel()
        {
            return ((ServiceBiz.IApc)(ProxyArch.Objects.SessionManager.GetChannel<ServiceBiz.IApc>("IApc", SessionInstance)));
        }

#endregion

        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

#region ***** ProcessCreateNotification *****
        /// <summary>
        /// The child type is read but not used. Handling is left entirely to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(DataNoti.NotificationCreateSubObject notificationCreate)
        {
            int nChildType = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }
#endregion

#region ***** ProcessDeleteSubObjectNotification *****
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
#endregion

#region ***** ProcessUpdateNotification *****
        /// <summary>
        /// Packets are applied in the order they arrive. Each matching field is updated through
        /// SetVersionAndUpdate, which receives the packet version.
        /// </summary>
        internal override void ProcessUpdateNotification(DataNoti.NotificationUpdate notificationUpdate)
        {
            // Each DataObject may have Updates for Zero or more Updated Properties – for each one, timing details are captured/available for processing, including a Version Number and Scan Time Value(s) in both Integer (Timer Tick) format and string (Seconds) format.
            // If there is more than one property with the same version number, it means that they occurred at the "same time".
            foreach(DataNoti.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;
                // An unknown property id falls through to the custom hook instead of failing.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int)
                {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_ClampMode:
                    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_ClampMode, nVersion, ref _fieldClampMode, (ProxyBizTypes.PrinterClampMode)updatePacket.NewValue);
                    break;

            
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_SnuggingForce:
                    // These are direct casts from object, so the packet's NewValue must already
                    // hold exactly this type. A boxed value of another type throws
                    // InvalidCastException.
                    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_SnuggingForce, nVersion, ref _fieldSnuggingForce, (int)updatePacket.NewValue);
                    break;

            
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_ClampPressure:
                    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_ClampPressure, nVersion, ref _fieldClampPressure, (double)updatePacket.NewValue);
                    break;

            
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_VacuumToolingWhilstSnugging:
                    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_VacuumToolingWhilstSnugging, nVersion, ref _fieldVacuumToolingWhilstSnugging, (ProxyBizTypes.VacuumToolingWhilstSnugging)updatePacket.NewValue);
                    break;

            
                default:
                    OnCustomProcessUpdateNotification(updatePacket);
                    break;
                }
            }
        }
#endregion

#region ***** FindObject *****
        /// <summary>
        /// ** Internal: Do not call from customer applications. **
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// ** Internal: Do not call from customer applications. **
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject obj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Apc[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
				// The finally block logs the outcome even when the search throws, and in that case
				// obj is still null.
				obj = InternalFindObject(nOid);
                
				return obj;
			}
            catch (Exception ex)
            {
                Logger.DoLog("Apc.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("Apc[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("Apc[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
        }
#endregion

#region ***** FindObjectDeep *****
        /// <summary>
        /// Internal: do not call.
        /// Find an object (or subobject) given the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Internal: do not call.
        /// Find an object (or subobject) given the OID.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject obj = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Apc[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    obj = InternalFindObjectDeep(nOid);
                
                    return obj;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Apc.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
				finally
				{
					if (obj != null)
					{
						Logger.DoLog("Apc[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("Apc[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
            }
        }
#endregion

#region ***** GetChildServerObjects *****
        /// <summary>
        /// Internal: do not call.
        /// Recurse thru all objects in the hierarchy, collecting all Server objects only.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {

                // The check comes before logging, because the finally block reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Apc[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Apc.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
				finally
				{
					// The count logged is the total size of the dictionary, including entries that
					// were already there before the call.
					Logger.DoLog("Apc[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
            }
        }

#endregion

#region ***** GetChildSubObjects *****
        /// <summary>
        /// Internal: do not call.
        /// Recurse thru all objects in the hierarchy, collecting all ObjectBase based objects.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {

            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Apc.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion

#region ***** FindServerObject *****
        /// <summary>
        /// ** Internal: Do not call from customer applications. **
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// ** Internal: Do not call from customer applications. **
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject obj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Apc[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
				obj = InternalFindServerObject(nServerObjectId);
                
				return obj;
			}
            catch (Exception ex)
            {
                Logger.DoLog("Apc.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("Apc[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("Apc[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
        }
#endregion

#region ***** IsReferencedInHierarchy *****
        /// <summary>
        /// Internal: do not call.
        /// Determine if an object of type: oid is used somewhere in the hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Internal: do not call.
        /// Determine if an object of type: oid is used somewhere in the hierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {

                bool bIsReferenced = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Apc[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
			        bIsReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Apc.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
				finally
				{
					Logger.DoLog("Apc[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
				}

                return bIsReferenced;
            }
        }
#endregion

#region ***** Undo *****
        /// <summary>
        /// Only the first property of the operation is restored. The old value is swapped into the
        /// field without any server call, and this runs with no lock.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty propertyToRollback = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = propertyToRollback.Id;
            object oldValue = propertyToRollback.Value;

            switch (propertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_ClampMode:

                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldClampMode + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");

				//swap values so field is restored back to its previous value
				object tempValue = _fieldClampMode;
				// This is an unboxing cast, so the stored value must be exactly this enum type.
				// The same holds for int and double in the cases below.
				_fieldClampMode = (ProxyBizTypes.PrinterClampMode)oldValue;
				// The displaced value is written back into a local only, so the operation's stored
				// entry does not change.
				oldValue = tempValue;

                break;

            
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_SnuggingForce:

                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSnuggingForce + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");

				//swap values so field is restored back to its previous value
				object fieldSnuggingForce = _fieldSnuggingForce;
				_fieldSnuggingForce = (int)oldValue;
				oldValue = fieldSnuggingForce;

                break;

            
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_ClampPressure:

                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldClampPressure + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");

				//swap values so field is restored back to its previous value
				object fieldClampPressure = _fieldClampPressure;
				_fieldClampPressure = (double)oldValue;
				oldValue = fieldClampPressure;

                break;

            
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_VacuumToolingWhilstSnugging:

                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVacuumToolingWhilstSnugging + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");

				//swap values so field is restored back to its previous value
				object fieldVacuumToolingWhilstSnugging = _fieldVacuumToolingWhilstSnugging;
				_fieldVacuumToolingWhilstSnugging = (ProxyBizTypes.VacuumToolingWhilstSnugging)oldValue;
				oldValue = fieldVacuumToolingWhilstSnugging;

                break;

            
                default:
                // Properties not handled here are passed to the custom hook, and its result
                // replaces the local value.
                oldValue = OnCustomUndo(propertyId, oldValue);
                break;
            }
        }
#endregion

#region ***** InternalFindObject *****
        /// <summary>
        /// Internal: do not call.
        /// Find an object (or subobject) given the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Internal: do not call.
        /// Find an object (or subobject) given the OID.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object matches itself before the hook is asked to search deeper.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Apc.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion

#region ***** InternalFindObjectDeep *****
        /// <summary>
        /// Internal: do not call.
        /// Find an object (or subobject) given the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Internal: do not call.
        /// Find an object (or subobject) given the OID.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Apc.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion
#region ***** InternalFindServerObject *****
        /// <summary>
        /// Internal: do not call.
        /// Find a Server object (has Object Id assigned by server) given the id.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Internal: do not call.
        /// Find a Server object (has Object Id assigned by server) given the id.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // No self-match is tried here, so only the hook can find server objects.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Apc.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion

#region ***** InternalGetChildServerObjects *****
        /// <summary>
        /// Internal: do not call.
        /// Recurse thru all objects in the hierarchy, collecting all Server objects only.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so children are recorded one level deeper
                // than this object.
                ++nHierarchyLevel;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Apc.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion
#region ***** InternalGetChildSubObjects *****
        /// <summary>
        /// Internal: do not call.
        /// Recurse thru all objects in the hierarchy, collecting all ObjectBase based objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Apc.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion
#region ***** InternalIsReferencedInHierarchy *****
        /// <summary>
        /// Internal: do not call.
        /// Determine if an object of type: oid is used somewhere in the hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Internal: do not call.
        /// Determine if an object of type: oid is used somewhere in the hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object's own counts as referenced.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Apc.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion


    }
}
