/*
 * Component keeps local copies of its server-side properties and also answers lookups within its
 * own object tree. ProcessUpdateNotification applies each packet of a server update to the
 * matching backing field and passes any property it does not recognise to
 * OnCustomProcessUpdateNotification. The public lookup and traversal methods all follow one
 * pattern. Each writes a start message only when debug logging is on, hands the work to its
 * Internal counterpart, logs and rethrows any exception, and writes its outcome in a finally
 * block. The Int32 overloads are obsolete and widen the id to long before calling the long
 * version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Contracts;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary name="">
    /// Component
    /// </summary>
    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
    {
        //------------------------------------------------------------
        // Methods
        //------------------------------------------------------------

         
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are handled one by one in the order the notification lists them. Each packet
            // names a single property, so one notification can update several fields.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // The packet's version goes to the update helper together with the new value, so
                // the field and its version change in one call.
                int c_version = notificationUpdatePacket.Version;
                // The integer id from the packet is cast to PropertyId to choose the target field.
                // An id that matches no case below, including one outside the enum, ends up in the
                // default branch.
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
		        {
                     
                    case PropertyId.Component_ActionProperties:
                    	// NewValue arrives as an object, so this cast unboxes it. A boxed value of
                    	// any other numeric type, such as an Int64, throws InvalidCastException.
                    	// That exception leaves the method, and the packets after this one are not
                    	// applied.
                    	SetVersionAndUpdate(PropertyId.Component_ActionProperties, c_version, ref _fieldActionProperties, (Int32)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_MaxSetupCount:
                    	SetVersionAndUpdate(PropertyId.Component_MaxSetupCount, c_version, ref _fieldMaxSetupCount, (Int32)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_ComponentsPerReel:
                    	SetVersionAndUpdate(PropertyId.Component_ComponentsPerReel, c_version, ref _fieldComponentsPerReel, (Int32)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_ValidationMode:
                    	// Enum-typed properties are unboxed straight to their enum, so the packet
                    	// must carry that enum or its underlying integer type.
                    	SetVersionAndUpdate(PropertyId.Component_ValidationMode, c_version, ref _fieldValidationMode, (ValidationMode)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_RejectFeeder:
                    	SetVersionAndUpdate(PropertyId.Component_RejectFeeder, c_version, ref _fieldRejectFeeder, (Boolean)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_DippingActive:
                    	SetVersionAndUpdate(PropertyId.Component_DippingActive, c_version, ref _fieldDippingActive, (Boolean)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_NumberOfRepicks:
                    	SetVersionAndUpdate(PropertyId.Component_NumberOfRepicks, c_version, ref _fieldNumberOfRepicks, (Int32)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_DefaultReserveTypeRef:
                    	// This reference property is updated from an Int64 in the packet rather
                    	// than from an object. The interface-typed field is passed by ref so the
                    	// helper can replace what it holds.
                    	SetVersionAndUpdateInterface(PropertyId.Component_DefaultReserveTypeRef, c_version, ref _fieldDefaultReserveType, (Int64)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_Pitch:
                    	SetVersionAndUpdate(PropertyId.Component_Pitch, c_version, ref _fieldPitch, (Int32)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_ComponentType:
                    	SetVersionAndUpdate(PropertyId.Component_ComponentType, c_version, ref _fieldComponentType, (ComponentType)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_ShortageTracking:
                    	SetVersionAndUpdate(PropertyId.Component_ShortageTracking, c_version, ref _fieldShortageTracking, (Boolean)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_OrientationCheckByOperator:
                    	SetVersionAndUpdate(PropertyId.Component_OrientationCheckByOperator, c_version, ref _fieldOrientationCheckByOperator, (Boolean)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_MeasurePickupPositionPerPick:
                    	SetVersionAndUpdate(PropertyId.Component_MeasurePickupPositionPerPick, c_version, ref _fieldMeasurePickupPositionPerPick, (Boolean)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_ScanIndividualBarcode:
                    	SetVersionAndUpdate(PropertyId.Component_ScanIndividualBarcode, c_version, ref _fieldScanIndividualBarcode, (Boolean)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_AlternativeComponentShapeDefinitions:
                    	SetVersionAndUpdate(PropertyId.Component_AlternativeComponentShapeDefinitions, c_version, ref _fieldAlternativeComponentShapeDefinitions, (AlternativeComponentShapeDefinitions)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_ElectricalEntity:
                    	SetVersionAndUpdate(PropertyId.Component_ElectricalEntity, c_version, ref _fieldElectricalEntity, (ElectricalEntity)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_ElectricalVerificationHandling:
                    	SetVersionAndUpdate(PropertyId.Component_ElectricalVerificationHandling, c_version, ref _fieldElectricalVerificationHandling, (ElectricalVerificationHandling)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_VerifyElectrical:
                    	SetVersionAndUpdate(PropertyId.Component_VerifyElectrical, c_version, ref _fieldVerifyElectrical, (Boolean)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_FrontBacksideOffsetMeasurement:
                    	SetVersionAndUpdate(PropertyId.Component_FrontBacksideOffsetMeasurement, c_version, ref _fieldFrontBacksideOffsetMeasurement, (FrontBacksideOffsetMeasurement)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_CrackedDieInspection:
                    	SetVersionAndUpdate(PropertyId.Component_CrackedDieInspection, c_version, ref _fieldCrackedDieInspection, (CrackedDieInspection)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_AlternativeTrackHandling:
                    	SetVersionAndUpdate(PropertyId.Component_AlternativeTrackHandling, c_version, ref _fieldAlternativeTrackHandling, (AlternativeTrackHandling)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_ScanIndividualBarcodeOnBottom:
                    	SetVersionAndUpdate(PropertyId.Component_ScanIndividualBarcodeOnBottom, c_version, ref _fieldScanIndividualBarcodeOnBottom, (Boolean)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_IndividualPickupRejectRateHandling:
                    	SetVersionAndUpdate(PropertyId.Component_IndividualPickupRejectRateHandling, c_version, ref _fieldIndividualPickupRejectRateHandling, (PickupRejectRateHandling)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_AutomaticPitchLearning:
                    	SetVersionAndUpdate(PropertyId.Component_AutomaticPitchLearning, c_version, ref _fieldAutomaticPitchLearning, (Boolean)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_AutomaticPitchLearningCycle:
                    	SetVersionAndUpdate(PropertyId.Component_AutomaticPitchLearningCycle, c_version, ref _fieldAutomaticPitchLearningCycle, (Int32)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_AutomaticOrientationCheckSettings:
                    	SetVersionAndUpdate(PropertyId.Component_AutomaticOrientationCheckSettings, c_version, ref _fieldAutomaticOrientationCheckSettings, (PeriodSettings)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_ComponentShapeRef:
                    	// The current shape id is passed by value, so the helper cannot change
                    	// _fieldComponentShapeId through this argument. Only _fieldComponentShape
                    	// is passed by ref, together with the Int64 from the packet.
                    	SetVersionAndUpdateReference(PropertyId.Component_ComponentShapeRef, c_version, ref _fieldComponentShape, _fieldComponentShapeId, (Int64)notificationUpdatePacket.NewValue);
                        break;
                     
                    case PropertyId.Component_OrientationCheckMode:
                    	SetVersionAndUpdate(PropertyId.Component_OrientationCheckMode, c_version, ref _fieldOrientationCheckMode, (ActivationMode)notificationUpdatePacket.NewValue);
                        break;
                     
                    default:
                        // Unhandled property ids are passed on one packet at a time, so an unknown
                        // id does not stop the loop from processing the remaining packets.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }    
        }
   
      
        #region	IObject Members

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObject(Int32 nOid)
		{
			// Widening Int32 to long never loses data, and negative ids keep their sign. For
			// example, -5 becomes -5L.
			return FindObject((long) nOid);
		}

        /// <summary>
        /// Searches with InternalFindObject and returns the match, or null when nothing matches the
        /// id. Logging wraps the call but never changes the result.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
        	Architecture.Interfaces.IObject ret = null;

            // The start message is built only when debug logging is on, which avoids the cost of
            // ToString and formatting otherwise.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

			try
			{
				// The result goes into ret only after the call returns, so ret stays null if
				// InternalFindObject throws.
				Architecture.Interfaces.IObject o = InternalFindObject(nOid);
				ret = o;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Component.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				// A bare throw rethrows with the original stack trace kept. The finally block
				// below still runs after this error entry has been written.
				throw;
			}
			finally
			{
				// This outcome message is not inside the IsDebugEnabled check, so it is written on
				// every call. After an exception ret is still null, and this branch then writes
				// the not-found message as well.
				if (ret != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			// A null return means no object with this id was found.
			return ret;
		}
		
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
		{
			// Same widening as the other obsolete overloads: the Int32 id becomes a long without
			// any loss.
			return FindObjectDeep((long) nOid);
		}
				
        /// <summary>
        /// Uses the same logging and rethrow pattern as FindObject but hands the search to
        /// InternalFindObjectDeep. The result is the found object, or null when there is none.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
        	Architecture.Interfaces.IObject ret = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

			try
			{
				// ret is assigned only after the search succeeds, so the finally block can tell a
				// found object from a null or failed search.
				Architecture.Interfaces.IObject o = InternalFindObjectDeep(nOid);
				ret = o;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Component.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					// The message reports the runtime type name of the object found, not the
					// declared interface.
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return ret;
		}

		/// <summary>
		/// Fills the dictionary the caller provides instead of returning a new one, using the
		/// loaded-only flag and the hierarchy level passed in.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The check comes before any logging or traversal. Without it, the Count read in the
			// finally block would throw a NullReferenceException.
			if(dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			

			if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }

			try
			{
				// All gathering of child objects happens in InternalGetChildServerObjects. This
				// wrapper only adds logging around it.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Component.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Count is the dictionary's total size, so it includes any entries the caller
				// added before the call. For example, 3 existing entries plus 2 added here are
				// reported as 5 objects.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Appends to the caller's list through InternalGetChildSubObjects. Unlike the other
		/// wrappers it writes no start or outcome message, only an error entry when an exception
		/// occurs.
		/// </summary>
		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
			// A null list is rejected at once, before anything is handed to
			// InternalGetChildSubObjects.
			if(childObjects == null) throw new ArgumentNullException("childObjects");
			
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Component.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Widens the obsolete Int32 server object id to long and uses the long overload, so
			// both overloads give the same result.
			return FindServerObject((long) nServerObjectId);
		}
        /// <summary>
        /// Looks up by server object id through InternalFindServerObject and returns the match, or
        /// null when there is none.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
        	Architecture.Interfaces.IObject ret = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

			try
			{
				Architecture.Interfaces.IObject o = InternalFindServerObject(nServerObjectId);

				// ret stays null until the lookup has returned, so the finally block reports
				// not-found both for a null result and after an exception.
				ret = o;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Component.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return ret;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid) 
		{
			// Widens the Int32 id to long so that both overloads run the same check.
			return IsReferencedInHierarchy((long) nOid);
		}
        /// <summary>
        /// Returns whatever InternalIsReferencedInHierarchy decides for this id, with logging
        /// around the call.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
		{
			// Starts as false, so if the check throws, the finally block logs false as the result
			// before the exception is rethrown.
			bool bIsReferenced = false; 

			if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Component.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This message is logged on every call, not only when debug logging is on, and it
				// runs whether the check succeeded or failed.
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, ToString());
			}
			
			return bIsReferenced;
		}

        #endregion

    }
}
