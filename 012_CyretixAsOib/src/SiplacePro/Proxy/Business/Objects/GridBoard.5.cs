#region Usings
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SmdPopulation;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Args;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Objects.Area.Fiducial;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Objects.Area.PcbData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Objects.Area.Placement;
using Cyretix.As.Oib.SiplacePro.Proxy.Contracts.Enums;
using Cyretix.As.Oib.Common.Proxy.Exceptions.Attributes;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Methods

		#region internal methods
		/// <summary>
		/// Applies server-pushed property changes to the cached fields of this proxy. Every case
		/// but Color goes through a version-aware setter keyed by its PropertyId, so each new case
		/// must pass the matching id and field pair.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order they arrive. If one property appears twice, each
			// packet goes through SetVersionAndUpdate with its own version.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The version is read once and passed along with the property id, so each field
				// update is tied to the version of the packet that carried it.
				int version = packet.Version;
				// The raw int is cast to PropertyId without a range check; a value with no
				// matching member does not throw here and falls through to the default branch.
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.GridBoard_Length:
						{
							// NewValue is unboxed, so its boxed type must be exactly double; a
							// boxed float or int throws InvalidCastException. Packets applied
							// earlier in the loop stay applied, and the rest of the notification
							// is skipped.
							SetVersionAndUpdate(PropertyId.GridBoard_Length, version, ref _fieldLength, (double)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_Width:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_Width, version, ref _fieldWidth, (double)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_Height:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_Height, version, ref _fieldHeight, (double)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_RequiresTraceInformation:
						{
							// Boolean properties unbox with (bool) in the same way; a packet whose
							// value is boxed as another type throws InvalidCastException.
							SetVersionAndUpdate(PropertyId.GridBoard_RequiresTraceInformation, version, ref _fieldRequiresTraceInformation, (bool)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_RequiresPCBBarcodeForTraceability:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_RequiresPCBBarcodeForTraceability, version, ref _fieldRequiresPCBBarcodeForTraceability, (bool)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_Color:
						{
							// Color is read from ColorValue rather than NewValue and assigned
							// directly, so this is the only property here that bypasses
							// SetVersionAndUpdate and whose packet version is never consulted.
							_fieldColor = packet.ColorValue;
							break;
						}
					case PropertyId.GridBoard_Transparent:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_Transparent, version, ref _fieldTransparent, (bool)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_DefaultBoardOrientation:
						{
							// Enum values unbox only from a boxed value of this enum or of its
							// underlying integral type; any other boxed type throws
							// InvalidCastException.
							SetVersionAndUpdate(PropertyId.GridBoard_DefaultBoardOrientation, version, ref _fieldDefaultBoardOrientation, (BoardOrientation)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_Fiducials:
						{
							// The list object from the packet is cast, not copied, and is passed
							// to the setter as it stands.
							SetVersionAndUpdate(PropertyId.GridBoard_Fiducials, version, ref _fieldFiducials, (FiducialList)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_TransparencyLevel:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_TransparencyLevel, version, ref _fieldTransparencyLevel, (int)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_CorrectionMethod:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_CorrectionMethod, version, ref _fieldCorrectionMethod, (PositionCorrectionMethod)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_OffsetZeroPointX:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (double)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_OffsetZeroPointY:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (double)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_EnforcedFiducialCount:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_EnforcedFiducialCount, version, ref _fieldEnforcedFiducialCount, (EnforcedFiducialCount)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_UseExtendedFiducialSet:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_UseExtendedFiducialSet, version, ref _fieldUseExtendedFiducialSet, (bool)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_BoardWeightClass:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_BoardWeightClass, version, ref _fieldBoardWeightClass, (BoardWeightClass)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_FiducialMeasurementExpirationTime:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_FiducialMeasurementExpirationTime, version, ref _fieldFiducialMeasurementExpirationTime, (int)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_HeightMeasurementPoints:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_HeightMeasurementPoints, version, ref _fieldHeightMeasurementPoints, (FiducialList)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints, version, ref _fieldEnforceMeasureOfHeightMeasurementPoints, (bool)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode, version, ref _fieldDualGantryAlignmentPositionCorrectionMode, (DualGantryPositionCorrectionAlignmentMode)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_BarcodeFiducial:
						{
							// The packet carries the referenced object's id as a long, not the
							// object itself; the current reference field and its stored id are
							// passed together with the new id.
							SetVersionAndUpdateReference(PropertyId.GridBoard_BarcodeFiducial, version, ref _fieldBarcodeFiducial, _fieldBarcodeFiducialId, (long)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_UsePlacementsAsFiducials:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_UsePlacementsAsFiducials, version, ref _fieldUsePlacementsAsFiducials, (bool)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_UseCustomWarpage:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_UseCustomWarpage, version, ref _fieldUseCustomWarpage, (bool)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_WarpageMaximum:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_WarpageMaximum, version, ref _fieldWarpageMaximum, (double)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_UseCustomVacuumToolingDelayTime:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_UseCustomVacuumToolingDelayTime, version, ref _fieldUseCustomVacuumToolingDelayTime, (bool)packet.NewValue);
							break;
						}
					case PropertyId.GridBoard_CustomVacuumToolingDelayTime:
						{
							SetVersionAndUpdate(PropertyId.GridBoard_CustomVacuumToolingDelayTime, version, ref _fieldCustomVacuumToolingDelayTime, (int)packet.NewValue);
							break;
						}
					default:
						{
							// Any property id without a case above, including values with no
							// PropertyId member, is handed to OnCustomProcessUpdateNotification,
							// so the other part of this partial class can handle extra properties.
							OnCustomProcessUpdateNotification(packet);
							break;
						}
				}
			}
		}
		#endregion
		#region IObject Members

		/// <overloads>
		/// Finds a specified object by OID.
		/// </overloads>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>
		/// A reference of the object. Null, if the object has not been found.
		/// </returns>
		/// <remarks>
		/// Possible proxy object types that can have been returned by this method are:
		/// <list type="bullet">
		/// <item>GridBoard</item>
		/// <item>ConversionLayout</item>
		/// <item>FiducialList</item>
		/// <item>Fiducial</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>Fiducial</item>
		/// <item>Fiducial</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialPlacement</item>
		/// <item>FiducialList</item>
		/// </list>
		/// </remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening int to long loses nothing, so this overload returns the same result as the
			// long overload for any int.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Finds a specified object by OID.
		/// </summary>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>
		/// A reference of the object. Null, if the object has not been found.
		/// </returns>
		/// <remarks>
		/// Possible proxy object types that can have been returned by this method are:
		/// <list type="bullet">
		/// <item>GridBoard</item>
		/// <item>ConversionLayout</item>
		/// <item>FiducialList</item>
		/// <item>Fiducial</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>Fiducial</item>
		/// <item>Fiducial</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialPlacement</item>
		/// <item>FiducialList</item>
		/// </list>
		/// </remarks>
		public override IObject FindObject(long nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				// The start message is built only when debug logging is on, so ToString() is not
				// called for it otherwise. The result lines in finally are not guarded this way.
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try
			{
				// The search itself is done by InternalFindObject; this method only adds logging
				// around it.
				foundObject = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GridBoard.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				// A bare throw rethrows the original exception with its stack trace after it has
				// been logged.
				throw;
			}
			finally
			{
				// This runs in finally, so after an exception foundObject is still null and a "did
				// not find" line is also written after the error entry.
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return foundObject;
		}

		/// <overloads>
		/// Finds the object that match with the given OID.  Returns the first Object found.  It will look not only objects in the current
		/// level but also inside any referenced object.
		/// </overloads>
		/// <param name="nOid">Order id of object to search.</param>
		/// <returns>
		/// Object that has been found or null if no object was found.
		/// </returns>
		/// <remarks>
		/// Possible proxy object types that can have been returned by this method are:
		/// <list type="bullet">
		/// <item>GridBoard</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>Fiducial</item>
		/// <item>Fiducial</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialPlacement</item>
		/// <item>FiducialList</item>
		/// </list>
		/// </remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// Same widening delegation as FindObject(int); every int maps to the same long id.
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Finds the object that match with the given OID.  Returns the first Object found.  It will look not only objects in the current
		/// level but also inside any referenced object.
		/// </summary>
		/// <param name="nOid">Order id of object to search.</param>
		/// <returns>
		/// Object that has been found or null if no object was found.
		/// </returns>
		/// <remarks>
		/// Possible proxy object types that can have been returned by this method are:
		/// <list type="bullet">
		/// <item>GridBoard</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>Fiducial</item>
		/// <item>Fiducial</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialPlacement</item>
		/// <item>FiducialList</item>
		/// </list>
		/// </remarks>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
			try
			{
				// The deep search is done by InternalFindObjectDeep; the surrounding logging
				// follows the same pattern as FindObject.
				foundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GridBoard.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// As in FindObject, an exception leaves foundObject null, so the "did not find"
				// line is also written after the error entry.
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Gets all server objects in the hierarchy beneath that of this proxy object
		/// </summary>
		/// <remarks>
		/// Possible proxy object types that can be stored in <paramref name="dictServerObjects"/> contained by this method are:
		/// <list type="bullet">
		/// <item>GridBoard</item>
		/// </list>
		/// </remarks>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check sits outside the try, so the finally block that reads
			// dictServerObjects.Count cannot throw NullReferenceException.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GridBoard.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// Count is the size of the whole dictionary, including entries the caller put in
				// beforehand. A dictionary that held 3 entries and gained 2 logs 5.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Retrieves the sub objects and puts them in the given list.
		/// </summary>
		/// <remarks>
		/// Possible proxy object types that can be added to the list returned by this method are:
		/// <list type="bullet">
		/// <item>FiducialList</item>
		/// </list>
		/// </remarks>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Unlike the other lookups, this method writes no start or result log and logs only
			// when an exception is thrown.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GridBoard.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <overloads>
		/// Searches for the specified Server Object Id in this object and child optject of this object.
		/// </overloads>
		/// <param name="nServerObjectId">The Object Id to be searched.</param>
		/// <returns>
		/// A reference of the Server Object. Null, if the Object Id has not been found.
		/// </returns>
		/// <remarks>
		/// Possible proxy object types that can have been returned by this method are:
		/// <list type="bullet">
		/// <item>GridBoard</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>Fiducial</item>
		/// <item>Fiducial</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialPlacement</item>
		/// <item>FiducialList</item>
		/// </list>
		/// </remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Same widening delegation as FindObject(int); every int maps to the same long id.
			return FindServerObject((long)nServerObjectId);
		}
		/// <overloads>
		/// Searches for the specified Server Object Id in this object and child optject of this object.
		/// </overloads>
		/// <param name="nServerObjectId">The Object Id to be searched.</param>
		/// <returns>
		/// A reference of the Server Object. Null, if the Object Id has not been found.
		/// </returns>
		/// <remarks>
		/// Possible proxy object types that can have been returned by this method are:
		/// <list type="bullet">
		/// <item>GridBoard</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialList</item>
		/// <item>Fiducial</item>
		/// <item>Fiducial</item>
		/// <item>FiducialMeasurements</item>
		/// <item>Fiducial</item>
		/// <item>FiducialPlacement</item>
		/// <item>FiducialList</item>
		/// </list>
		/// </remarks>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
				// The lookup is done by InternalFindServerObject; a null result means the id was
				// not found, not that an error occurred.
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GridBoard.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// After an exception this also logs "did not find Object", because foundObject is
				// still null.
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return foundObject;
		}

		#endregion
		#region ServerBase Members

		/// <overloads>
		/// Indicates whether this Server or any child object of this Server has been referenced from any other object
		/// in the request scope.
		/// </overloads>
		/// <param name="nOid">The OID of the object which is looked up to be contained in any communication data.</param>
		/// <returns>
		/// True, if any other object references this object, otherwise false.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Same widening delegation as FindObject(int); every int maps to the same long id.
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <overloads>
		/// Indicates whether this Server or any child object of this Server has been referenced from any other object
		/// in the request scope.
		/// </overloads>
		/// <param name="nOid">The OID of the object which is looked up to be contained in any communication data.</param>
		/// <returns>
		/// True, if any other object references this object, otherwise false.
		/// </returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bReferenceFound = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try
			{
				// The check is done by InternalIsReferencedInHierarchy; this method only adds
				// logging around it.
				bReferenceFound = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GridBoard.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// If an exception was thrown, this logs false even though nothing is returned to
				// the caller.
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenceFound, ToString());
			}
			return bReferenceFound;
		}

		#endregion
		#endregion
	}
}
