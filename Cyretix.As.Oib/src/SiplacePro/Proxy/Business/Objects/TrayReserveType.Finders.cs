/*
 * Keeps this proxy's cached property fields in step with server update notifications, and wraps
 * the base lookup operations for objects, server objects, child objects and references with
 * logging. ProcessUpdateNotification reads each packet in turn, picks the target field by property
 * id, and passes the packet's version and cast value to SetVersionAndUpdate, or to
 * SetVersionAndUpdateInterface for the default feeder type. Ids it does not list go to
 * OnCustomProcessUpdateNotification. Each lookup wrapper follows one pattern: it writes a start
 * entry only when debug logging is on, delegates to an Internal* method, logs any exception and
 * rethrows it, and records the outcome in a finally block. The obsolete int overloads widen the id
 * to long and call the long version.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace  Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Class <c>TrayReserveType</c> models the tray reserve type object.
	/// </summary>
	public sealed partial class TrayReserveType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITrayReserveType
	{
		#region Methods and Finders
		
		/// <summary>
		/// Applies each packet of a server update to the matching cached field, in the order the
		/// packets appear in notificationUpdate.Packets. If two packets carry the same property id,
		/// the second reaches the setter after the first. Whether an older or equal version is
		/// accepted is decided inside SetVersionAndUpdate, not here.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{

			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket np in notificationUpdate.Packets)
			{
				// The version is read once per packet and passed to the setter with the property
				// id and the field reference, so the setter can compare it with the version it
				// holds for that property.
				int nreceivedVersion = np.Version;
				// PropertyId_Int is an int, so each case casts the PropertyId member to int to
				// compare. Nothing in the loop catches exceptions. If a cast of NewValue or a
				// setter throws, the exception leaves the loop, and later packets in the same
				// update are not applied.
				switch (np.PropertyId_Int)
				{

					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_Species: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_Species, nreceivedVersion, ref _fieldSpecies, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_ReceptacleMatrix: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_ReceptacleMatrix, nreceivedVersion, ref _fieldReceptacleMatrix, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ReceptacleMatrix) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_PickUpPlaceY: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_PickUpPlaceY, nreceivedVersion, ref _fieldPickUpPlaceY, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_UsersFirstReceptacle: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_UsersFirstReceptacle, nreceivedVersion, ref _fieldUsersFirstReceptacle, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.UsersFirstReceptacle) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_CycleTime: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_CycleTime, nreceivedVersion, ref _fieldCycleTime, (int) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_HeadWaitTime: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_HeadWaitTime, nreceivedVersion, ref _fieldHeadWaitTime, (int) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_FirstReceptacleLocationX: 
						// From here through OffsetZeroPointY, the location, size and offset values
						// are stored as doubles. Each axis has its own property id and version, so
						// an update to X does not touch Y.
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_FirstReceptacleLocationX, nreceivedVersion, ref _fieldFirstReceptacleLocationX, (double) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_SizeX: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_SizeX, nreceivedVersion, ref _fieldSizeX, (double) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_FirstReceptacleLocationY: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_FirstReceptacleLocationY, nreceivedVersion, ref _fieldFirstReceptacleLocationY, (double) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_SizeY: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_SizeY, nreceivedVersion, ref _fieldSizeY, (double) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_OffsetZeroPointX: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_OffsetZeroPointX, nreceivedVersion, ref _fieldOffsetZeroPointX, (double) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_OffsetZeroPointY: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_OffsetZeroPointY, nreceivedVersion, ref _fieldOffsetZeroPointY, (double) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_Color: 
						// Color is the only case that reads ColorValue instead of NewValue, and it
						// assigns the field directly instead of calling SetVersionAndUpdate. The
						// received version is neither checked nor passed on, so every Color packet
						// overwrites the field.
						_fieldColor = np.ColorValue;
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_ConsiderComponentHeight: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_ConsiderComponentHeight, nreceivedVersion, ref _fieldConsiderComponentHeight, (bool) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginX: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginX, nreceivedVersion, ref _fieldAsymmetricDefaultMarginX, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginX) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginY: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricDefaultMarginY, nreceivedVersion, ref _fieldAsymmetricDefaultMarginY, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginY) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederSpeedProfile: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederSpeedProfile, nreceivedVersion, ref _fieldDefaultFeederSpeedProfile, (int) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricMargins: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricMargins, nreceivedVersion, ref _fieldAsymmetricMargins, (bool) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_PickUpPlaceX: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_PickUpPlaceX, nreceivedVersion, ref _fieldPickUpPlaceX, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_BaseTypeID: 
						// The value is cast to ResourceIDs from the Contracts data namespace
						// rather than the proxy Types namespace used by the other typed cases.
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_BaseTypeID, nreceivedVersion, ref _fieldBaseTypeID, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederType: 
						// The packet value is taken as a long here, not as the field's own type.
						// It is handed to the interface variant of the setter together with the
						// field reference.
						SetVersionAndUpdateInterface(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederType, nreceivedVersion, ref _fieldDefaultFeederType, (long) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_IncompleteTrayDescription: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_IncompleteTrayDescription, nreceivedVersion, ref _fieldIncompleteTrayDescription, (bool) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_OverallHeight: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_OverallHeight, nreceivedVersion, ref _fieldOverallHeight, (double) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_NIndexFirstReceptacle: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_NIndexFirstReceptacle, nreceivedVersion, ref _fieldNIndexFirstReceptacle, (int) np.NewValue);
						break;
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_MIndexFirstReceptacle: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_MIndexFirstReceptacle, nreceivedVersion, ref _fieldMIndexFirstReceptacle, (int) np.NewValue);
						break;
					default:
						// Any property id not listed above is passed as a whole packet to
						// OnCustomProcessUpdateNotification, so handling for other properties
						// belongs there rather than in this switch.
						OnCustomProcessUpdateNotification(np);
						break;

				}
			}
		}

		#region Finder Methods

		///<summary /> 
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// int to long is a widening conversion, so every int OID keeps its numeric value. The
			// long overload does all the work, logging included.
			return FindObject((long)nOid);
		}
		///<summary> 
		///Restricted method. Please use Qywery functionalities when possible. This method is overridden, it is used to find a Simba object implemented as a key object
		///</summary> 
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			// foundObject starts null so the finally block can tell a hit from a miss. If
			// InternalFindObject throws before assignment, the finally block also logs "did not
			// find Object", right after the error entry.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
			
			// Only the start message depends on the debug check. The outcome message in the
			// finally block is passed to DoLog without this check.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
		    try
			{
				// InternalFindObject does the actual lookup, and this wrapper adds only logging. A
				// null result is returned to the caller as is, not turned into an exception.
				foundObject = InternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				// A bare throw rethrows the original exception with its stack trace, so callers
				// see the failure from InternalFindObject rather than from this wrapper.
				throw;
			}
			finally
			{
				// Runs after a return or after the exception is logged, so each call makes exactly
				// one outcome call to DoLog.
				if (foundObject != null) 
				{
					// GetType().Name gives the runtime class of the found object, which can be
					// more specific than the IObject interface the method returns.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				} 
				else 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
		}

		///<summary /> 
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Widens the int OID to long, as in FindObject, and defers entirely to the long
			// overload.
			return FindObjectDeep((long)nOid);
		}
		///<summary> 
		///Restricted method. Please use Qywery functionalities when possible. see FindObject.
		///</summary> 
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			// Same wrapper shape as FindObject, but it delegates to InternalFindObjectDeep. How
			// far the search reaches is set there, not in this wrapper.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
		    try
			{
				foundObject = InternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null) 
				{
					// The log text differs from FindObject only in the method name, so log entries
					// show which lookup was called.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				} 
				else 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
		}

		/// <summary />
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
		{
			// The null check comes before the try. A null dictionary therefore throws
			// ArgumentNullException with no error log entry, and the finally block, which reads
			// dictServerObjects.Count, is never reached for null.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try
			{
				// InternalGetChildServerObjects fills the caller's dictionary in place, and
				// nothing is returned. bOnlyIncludeLoaded and nHierarchyLevel are passed through
				// unchanged.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logged after both success and a rethrown failure. The count is the dictionary's
				// total size after the call, so it includes any entries the caller put in
				// beforehand.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		/// <summary />
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// Same argument check as GetChildServerObjects. Unlike the other wrappers, this method
			// writes no start or outcome entry, only the error entry when something fails.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
		    try
			{
				// InternalGetChildSubObjects adds to the caller's list in place. The list is
				// neither cleared nor counted here.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			return;
		}

		///<summary /> 
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		///<summary> 
		///Restricted method. Please use Qywery functionalities when possible. This method is overridden, it is used to find a Simba object implemented as a root object
		///</summary> 
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			// Same wrapper pattern as FindObject, delegating to InternalFindServerObject, with
			// nServerObjectId passed through unchanged.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
		    try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null) 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
				} 
				else 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
		}

		/// <summary />
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widening cast as in the other obsolete overloads. The long overload writes all the
			// log entries.
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary />
		public override bool IsReferencedInHierarchy(long nOid) 
		{
			// bFound starts false. If InternalIsReferencedInHierarchy throws, the finally block
			// logs "returning: False" after the error entry, even though no value was returned.
			bool bFound = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try
			{
				// The result is assigned to bFound before returning so the finally block can log
				// the same value the caller receives.
				bFound = InternalIsReferencedInHierarchy(nOid);
				return bFound;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Passed to DoLog without the debug check, like the outcome entries of the find
				// wrappers.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, ToString());
			}
		}
		#endregion
		#endregion
	}
}
