/*
 * Applies server change notifications to the cached properties of a nozzle type and wraps the
 * object-lookup and hierarchy queries of its base class with logging. ProcessUpdateNotification
 * walks each packet in a notification, maps its property id to one backing field and writes the
 * new value, mostly through SetVersionAndUpdate. Ids it does not know go to
 * OnCustomProcessUpdateNotification. The Find, GetChild and IsReferencedInHierarchy members
 * forward to the matching Internal method, which does the actual work. Each logs the start only
 * when debug logging is on, logs and rethrows any exception, and logs the outcome in a finally
 * block. The int overloads widen the id to long and call the long overloads.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.ServiceModel;
using System.Timers;
using System.Windows.Forms;
using A = Cyretix.As.Oib;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region NozzleType Class

	public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject
	{
		///<summary>
		///This method is called internally if the object gets notifications about updates to its properties.
		///</summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied one at a time, in the order the notification holds them. If a
			// cast below throws, the exception leaves the loop, so packets after the failing one
			// in the same notification are not applied.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The version is read once per packet, before the switch, so every case that
				// records a version uses the one sent with this packet.
				int version = packet.Version;
				// The raw integer id is cast to PropertyId without a range check. Any value that
				// matches no case below, including one that is not a defined PropertyId member,
				// falls through to the default branch.
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.NozzleType_Sort:
					{
						// Each case of this form gives SetVersionAndUpdate the property id, the
						// packet version, the backing field by reference and the unboxed new
						// value. The cast must match the type NewValue really holds, or an
						// InvalidCastException is thrown and the loop stops.
						SetVersionAndUpdate(PropertyId.NozzleType_Sort, version, ref _fieldSort, (NozzleSort)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_TypeRingColor:
					{
						// Unlike most properties, the type ring color is taken from
						// packet.ColorValue rather than NewValue and written straight to the
						// field. SetVersionAndUpdate is not called, so the version read above is
						// not used for this property.
						_fieldTypeRingColor = packet.ColorValue;
						break;
					}
					case PropertyId.NozzleType_SortRingColor:
					{
						// Same direct assignment as the type ring color: the value comes from
						// ColorValue, and the packet version is not passed anywhere.
						_fieldSortRingColor = packet.ColorValue;
						break;
					}
					case PropertyId.NozzleType_Material:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_Material, version, ref _fieldMaterial, (NozzleMaterial)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_Concave:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_Concave, version, ref _fieldConcave, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_ConcaveDiameter:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_ConcaveDiameter, version, ref _fieldConcaveDiameter, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_ConcaveWidth:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_ConcaveWidth, version, ref _fieldConcaveWidth, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_FlatDiameter:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_FlatDiameter, version, ref _fieldFlatDiameter, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_VacuumCrossSection:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_VacuumCrossSection, version, ref _fieldVacuumCrossSection, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_MCNumber:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_MCNumber, version, ref _fieldMCNumber, (int)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_MaxVacOpen:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_MaxVacOpen, version, ref _fieldMaxVacOpen, (int)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_MinVacDiff:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_MinVacDiff, version, ref _fieldMinVacDiff, (int)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_CubicVac:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_CubicVac, version, ref _fieldCubicVac, (int)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_NonCubicVac:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_NonCubicVac, version, ref _fieldNonCubicVac, (int)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_VacTolLeaky:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_VacTolLeaky, version, ref _fieldVacTolLeaky, (int)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_VacTolDirty:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_VacTolDirty, version, ref _fieldVacTolDirty, (int)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_CrossSection:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_CrossSection, version, ref _fieldCrossSection, (NozzleCrossSection)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_Supports0201:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_Supports0201, version, ref _fieldSupports0201, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_BaseTypeID:
					{
						// The base type id is cast to the fully qualified ResourceIDs type from
						// the contracts namespace, so NewValue must hold that exact type.
						SetVersionAndUpdate(PropertyId.NozzleType_BaseTypeID, version, ref _fieldBaseTypeID, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_MaxDiameter:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_MaxDiameter, version, ref _fieldMaxDiameter, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_RealHeight:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_RealHeight, version, ref _fieldRealHeight, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_CanHandleSmallForces:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_CanHandleSmallForces, version, ref _fieldCanHandleSmallForces, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_IsLowForce:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_IsLowForce, version, ref _fieldIsLowForce, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_NozzleMeasureModeHeight:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_NozzleMeasureModeHeight, version, ref _fieldNozzleMeasureModeHeight, (NozzleMeasureMode)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_ForceContactlessPickup:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_ForceContactlessPickup, version, ref _fieldForceContactlessPickup, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_Supports01005:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_Supports01005, version, ref _fieldSupports01005, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_InterferingOutline:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_InterferingOutline, version, ref _fieldInterferingOutline, (RotationSymetricOutline)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_Mass:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_Mass, version, ref _fieldMass, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_ComponentAdhesionCoefficient:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_ComponentAdhesionCoefficient, version, ref _fieldComponentAdhesionCoefficient, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_DpMomentOfInertia:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_DpMomentOfInertia, version, ref _fieldDpMomentOfInertia, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_RotationSymetryAxisAngle:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_RotationSymetryAxisAngle, version, ref _fieldRotationSymetryAxisAngle, (RotationSymetryAxisAngle)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_IdScan:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_IdScan, version, ref _fieldIdScan, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_ScanId:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_ScanId, version, ref _fieldScanId, (int)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_Supports03015:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_Supports03015, version, ref _fieldSupports03015, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_HasAdvancedSettings:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_HasAdvancedSettings, version, ref _fieldHasAdvancedSettings, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_AllowedMaximumForce:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_AllowedMaximumForce, version, ref _fieldAllowedMaximumForce, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_NozzleContaminationScan:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_NozzleContaminationScan, version, ref _fieldNozzleContaminationScan, (NozzleContaminationScan)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_HighForceNozzleInterfaceClamping:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_HighForceNozzleInterfaceClamping, version, ref _fieldHighForceNozzleInterfaceClamping, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_VisionNozzleTipScanningRate:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_VisionNozzleTipScanningRate, version, ref _fieldVisionNozzleTipScanningRate, (int)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_NominalHeight:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_NominalHeight, version, ref _fieldNominalHeight, (double)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_NozzleMeasureModeVacuum:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_NozzleMeasureModeVacuum, version, ref _fieldNozzleMeasureModeVacuum, (NozzleMeasureMode)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_RejectPossible:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_RejectPossible, version, ref _fieldRejectPossible, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_AdvancedSettings:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_AdvancedSettings, version, ref _fieldAdvancedSettings, (AdvancedNozzleSettings)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_IsMechanicalGripper:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_IsMechanicalGripper, version, ref _fieldIsMechanicalGripper, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_VisionNozzleTipScanning:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_VisionNozzleTipScanning, version, ref _fieldVisionNozzleTipScanning, (bool)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_NozzleTipDIPF:
					{
						SetVersionAndUpdate(PropertyId.NozzleType_NozzleTipDIPF, version, ref _fieldNozzleTipDIPF, (NozzleTipDIPF)packet.NewValue);
						break;
					}
					case PropertyId.NozzleType_MaterialNumber:
					{
						// The material number is the only string property here. A null NewValue
						// casts to string without error and is passed on as null.
						SetVersionAndUpdate(PropertyId.NozzleType_MaterialNumber, version, ref _fieldMaterialNumber, (string)packet.NewValue);
						break;
					}
					default:
					{
						// Packets for ids not handled above are given to the custom hook one at a
						// time. The loop then continues with the next packet.
						OnCustomProcessUpdateNotification(packet);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Tries to find an object contained in the resource manager
		/// </summary>
		/// <param name="nOid">
		/// The object id of the requested object.
		/// </param>
		/// <returns>
		/// The object which is associated with the Oid.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening int to long loses no value, so this overload returns the same result as
			// calling the long overload with the same id.
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Tries to find an object contained in the resource manager
		/// </summary>
		/// <param name="nOid">
		/// The object id of the requested object.
		/// </param>
		/// <returns>
		/// The object which is associated with the Oid.
		/// </returns>
		public override IObject FindObject(long nOid)
		{
			// Starts as null, so if InternalFindObject throws, the finally block still sees null
			// and logs "did not find" before the exception propagates.
			IObject Object = null;
			// Only the start message is gated on the debug level. The outcome messages in the
			// finally block are logged on every call.
			if (A.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				A.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try
			{
				Object = this.InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				// The error is logged with the exception attached. The bare throw then rethrows
				// the same exception with its original stack trace, so callers still see the
				// failure.
				A.Common.Proxy.Logging.Logger.DoLog("NozzleType.FindObject(): Got exception!", A.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block runs on both success and failure. This is why the
				// found/not-found message is written even when the lookup threw.
				if (Object != null)
				{
					A.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, Object.GetType().Name, ToString());
				}
				else
				{
					A.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return Object;
		}
		/// <summary>
		/// Tries to find an object contained in the resource manager
		/// Searches throughout the hierarchy
		/// </summary>
		/// <param name="nOid">
		/// The oid of the requested object.
		/// </param>
		/// <returns>
		/// The object which is associated with the Oid.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// This is the deep-search counterpart of the int FindObject overload. It widens the id
			// to long and delegates in the same way.
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Tries to find an object contained in the resource manager
		/// Searches throughout the hierarchy
		/// </summary>
		/// <param name="nOid">
		/// The oid of the requested object.
		/// </param>
		/// <returns>
		/// The object which is associated with the Oid.
		/// </returns>
		public override IObject FindObjectDeep(long nOid)
		{
			// The scope is disposed when the using block exits, including on return or exception.
			// Every log line of this call therefore falls inside the FindObjectDeep context.
			using (new A.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject Object = null;
				if (A.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					A.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
				}
				try
				{
					// The shape is the same as FindObject, but it calls InternalFindObjectDeep,
					// which the summary describes as searching through the whole hierarchy instead
					// of this object alone.
					Object = this.InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					A.Common.Proxy.Logging.Logger.DoLog("NozzleType.FindObjectDeep(): Got exception!", A.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (Object != null)
					{
						A.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, Object.GetType().Name, ToString());
					}
					else
					{
						A.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
					}
				}
				return Object;
			}
		}
		/// <summary>
		/// Collects all ServerChildObjects (objects which may be loaded independenly from the server) of the object
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">
		/// A flag indicating if only resources which are already loaded to the current context should be included.
		/// </param>
		/// <param name="nHierarchyLevel">
		/// The depth of levels from which should be searched.
		/// </param>
		/// <param name="dictServerObjects">
		/// The Dictionary to which the child objects should be added to.
		/// </param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// This is the same context-scope wrapper as in FindObjectDeep, here named
			// GetChildServerObjects.
			using (new A.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check comes before the try block. That way the finally block, which
				// reads dictServerObjects.Count, never runs with a null dictionary.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (A.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					A.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
				}
				try
				{
					// Results are added to the caller's dictionary, which maps each server object
					// to an int. The method returns nothing, so the caller reads the results from
					// the dictionary.
					this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					A.Common.Proxy.Logging.Logger.DoLog("NozzleType.GetChildServerObjects(): Got exception!", A.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// Count is the dictionary's total size, not the number added by this call. For
					// example, if the caller passes a dictionary with 3 entries and 2 more are
					// added, the message reports 5.
					A.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
				}
			}
		}
		/// <summary>
		/// Collects all SubChildObjects (objects which may be loaded dependend on the parent objects) of the object
		/// </summary>       
		/// <param name="childObjects">
		/// The List to which the child objects should be added to
		/// </param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Validated before delegating, so a null list fails with ArgumentNullException naming
			// the parameter. Unlike the other wrappers, it has no context scope, no start message
			// and no finally logging.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				// Child sub objects are appended to the caller's list. Anything already in the
				// list is left as it was.
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				A.Common.Proxy.Logging.Logger.DoLog("NozzleType.GetChildSubObjects(): Got exception!", A.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Search the ServerObject according to nServerObjectID beginning with this object. 
		/// </summary>
		/// <param name="nServerObjectId">
		/// ServerObjectID of the searched object.
		/// </param>
		/// <returns>
		/// Object with property ServerObjectID equal with nServerObjectId
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// This overload also widens the server object id to long and delegates, so both
			// overloads behave the same for any int id.
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Search the ServerObject according to nServerObjectID beginning with this object. 
		/// </summary>
		/// <param name="nServerObjectId">
		/// ServerObjectID of the searched object.
		/// </param>
		/// <returns>
		/// Object with property ServerObjectID equal with nServerObjectId
		/// </returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			// Starts as null, as in FindObject, so a lookup that throws is still logged as "did
			// not find" by the finally block before the rethrow.
			IObject Object = null;
			if (A.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				A.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
				// This searches by ServerObjectID rather than by object id, starting at this
				// object, and uses InternalFindServerObject.
				Object = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				A.Common.Proxy.Logging.Logger.DoLog("NozzleType.FindServerObject(): Got exception!", A.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (Object != null)
				{
					A.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, Object.GetType().Name, ToString());
				}
				else
				{
					A.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return Object;
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// This is the int overload of the reference check. It widens to long and returns the
			// long overload's result.
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Is referenced in the current object hierarchy
		/// </summary>
		/// <param name="nOid">
		/// The object ID of the object for which should be tested if it is referenced in this object hierarchy
		/// </param>
		/// <returns>
		/// True if the requested object is referenced by the current object hierarchy
		/// </returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new A.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				// Defaults to false, so if InternalIsReferencedInHierarchy throws, the finally
				// block logs "returning: False" before the exception propagates.
				bool bResult = false;
				if (A.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					A.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
				}
				try
				{
					bResult = this.InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					A.Common.Proxy.Logging.Logger.DoLog("NozzleType.IsReferencedInHierarchy(): Got exception!", A.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The result is logged on every call, whatever the log level, and with the
					// value true or false as it stands when the block runs.
					A.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, ToString());
				}
				return bResult;
			}
		}
	}

	#endregion
}
