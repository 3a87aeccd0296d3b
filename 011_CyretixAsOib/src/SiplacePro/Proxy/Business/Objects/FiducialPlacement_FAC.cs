/*
 * Connects the fiducial placement proxy to its service channel and to the session's notification,
 * undo and object-search machinery. Update notifications arrive as packets, each applied to the
 * matching cached field after a per-property version check, with unrecognised property ids passed
 * to OnCustomProcessUpdateNotification. IUndo.Undo puts one cached field back from a rollback
 * entry locally, without a server call. The public Find*, GetChild* and IsReferencedInHierarchy
 * methods only add logging around their Internal* counterparts, which look at this object, in
 * several cases at the FiducialType reference, and then at the On* hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Siemens.EvveLor.CFX.IoT.Driver.Oib.Sdk53.Utils;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	sealed public partial class FiducialPlacement : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Fetches the channel from SessionManager on each call, keyed by the contract name and the
		/// current SessionInstance, so every call uses the channel registered for this object's own
		/// session.
		/// </summary>
		private IFiducialPlacement GetChannel()
		{
			return SessionManager.GetChannel<IFiducialPlacement>("IFiducialPlacement", SessionInstance);
		}

		/// <summary>
		/// Explicit IProxy member that hands out the same typed channel as a plain object.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Has no create handling of its own; the whole notification goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);

		}

		/// <summary>
		/// The custom hook alone decides whether a sub-object deletion is handled, and its result
		/// is returned unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order they appear, each on its own; a packet for an
			// unknown property does not stop the rest.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The packet's version is handed with the property id to SetVersionAndUpdate in
				// each branch below.
				int VC = packet.Version;

				// The wire carries the id as int; the cast accepts any number, and ids without a
				// case here fall to the default branch.
				var propertyId = (PropertyId)packet.PropertyId_Int;

				switch (propertyId)
				{
					// NewValue is cast directly to the field type; a value of another runtime type
					// throws InvalidCastException, which leaves the loop and leaves later packets
					// unapplied.
					case PropertyId.FiducialPlacement_FiducialDesignator:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<string>(PropertyId.FiducialPlacement_FiducialDesignator, VC, ref _fieldFiducialDesignator, (string)packet.NewValue);
						}
						break;
					// Boolean properties are unboxed with (bool), so the packet must carry a boxed
					// bool.
					case PropertyId.FiducialPlacement_PanelFid:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<bool>(PropertyId.FiducialPlacement_PanelFid, VC, ref _fieldPanelFid, (bool)packet.NewValue);
						}
						break;
					case PropertyId.FiducialPlacement_Omit:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<bool>(PropertyId.FiducialPlacement_Omit, VC, ref _fieldOmit, (bool)packet.NewValue);
						}
						break;
					case PropertyId.FiducialPlacement_LocalFid:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<bool>(PropertyId.FiducialPlacement_LocalFid, VC, ref _fieldLocalFid, (bool)packet.NewValue);
						}
						break;
					// The cached Angle field is in radians, the unit AngleDegrees converts from.
					case PropertyId.FiducialPlacement_Angle:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<double>(PropertyId.FiducialPlacement_Angle, VC, ref _fieldAngle, (double)packet.NewValue);
						}
						break;
					case PropertyId.FiducialPlacement_PrintOnly:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<bool>(PropertyId.FiducialPlacement_PrintOnly, VC, ref _fieldPrintOnly, (bool)packet.NewValue);
						}
						break;
					// Tolerance packets carry a double and update the cached field without any
					// range check.
					case PropertyId.FiducialPlacement_PositionTolerance:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<double>(PropertyId.FiducialPlacement_PositionTolerance, VC, ref _fieldPositionTolerance, (double)packet.NewValue);
						}
						break;
					case PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<bool>(PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition, VC, ref _fieldPreselectForInitialPositionRecognition, (bool)packet.NewValue);
						}
						break;
					// For the reference the packet carries the OID as int;
					// SetVersionAndUpdateReference receives both the cached object field by ref
					// and the coupler holding the OID.
					case PropertyId.FiducialPlacement_FiducialTypeRef:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdateReference<ProxyBizObj.FiducialType>(PropertyId.FiducialPlacement_FiducialTypeRef, VC, ref _fieldFiducialType, _fieldFiducialTypeId, (int)packet.NewValue);							
						}
						break;
					// TeachPosition is handled here even though LoadData is the only other place
					// that sets it from server data.
					case PropertyId.FiducialPlacement_TeachPosition:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<bool>(PropertyId.FiducialPlacement_TeachPosition, VC, ref _fieldTeachPosition, (bool)packet.NewValue);
						}
						break;
					// RefDesignator updates arriving by notification do not run the list reload
					// that the RefDesignator setter triggers.
					case PropertyId.FiducialPlacement_RefDesignator:
						{
							// Validate the version of the data according to the version controlling  (VC) mechanism
							SetVersionAndUpdate<string>(PropertyId.FiducialPlacement_RefDesignator, VC, ref _fieldRefDesignator, (string)packet.NewValue);
						}
						break;
					// UseMaxFieldOfView and any other unlisted id go here; the override in the
					// partial class applies only UseMaxFieldOfView, without a version check, and
					// ignores the rest.
					default:
						{
							// At this point property ID is unknown for any subclass so passing to sublcass.
							OnCustomProcessUpdateNotification(packet);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Logs the start, delegates to InternalFindObject and logs and rethrows any failure. The
		/// finally block logs the outcome on every exit, so after an exception it reports that
		/// nothing was found.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject oRtn = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialPlacement[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				oRtn = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// This outcome log is written whether or not debug logging is enabled.
				if (oRtn != null) Logger.DoLog("FiducialPlacement[{2}].FindObject({0}) found object type: {1}", nOid, oRtn.GetType().Name, OID);
				else Logger.DoLog("FiducialPlacement[{1}].FindObject({0}) did not find Object", nOid, OID);
			}
			return oRtn;
		}

		/// <summary>
		/// Same wrapper around InternalFindObjectDeep, which may resolve and cache the FiducialType
		/// reference while it searches.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject oRtn = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialPlacement[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				oRtn = InternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (oRtn != null) Logger.DoLog("FiducialPlacement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oRtn.GetType().Name, OID);
				else Logger.DoLog("FiducialPlacement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			}
			return oRtn;
		}

		/// <summary>
		/// Collects server objects reachable from this placement into dictServerObjects, mapped to
		/// the hierarchy level at which each was first recorded.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try, so a null dictionary throws without the error log below.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialPlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The reported count is the dictionary size, which includes entries the caller
				// added before this call.
				Logger.DoLog("FiducialPlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Wrapper for InternalGetChildSubObjects; it logs only on failure and writes no start or
		/// outcome message.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Same wrapper pattern as FindObject, around a search keyed by server object id.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject oRtn = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialPlacement[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				oRtn = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (oRtn != null) Logger.DoLog("FiducialPlacement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oRtn.GetType().Name, OID);
				else Logger.DoLog("FiducialPlacement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			}
			return oRtn;
		}

		/// <summary>
		/// Wrapper for InternalIsReferencedInHierarchy; the finally log reports false when an
		/// exception occurred.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bRtn = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialPlacement[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				bRtn = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("FiducialPlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRtn, OID);
			}
			return bRtn;
		}

		/// <summary>
		/// Puts back one property from an undo entry. Only the first UndoProperty of the operation
		/// is read, the cached field is overwritten with the stored value, and no server call is
		/// made, so only the proxy's local copy is rolled back.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;

			var fieldId = propertyId;

			switch (fieldId)
			{
				case PropertyId.FiducialPlacement_FiducialDesignator:
					{
						// The log shows the current field before the swap and the value being
						// restored.
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFiducialDesignator + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldFiducialDesignator;
						_fieldFiducialDesignator = (string)value;
						value = varTmpUndo;
					}
					break;
				case PropertyId.FiducialPlacement_PanelFid:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPanelFid + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldPanelFid;
						// The stored value is unboxed with (bool), so it must be the boxed bool
						// the setter recorded.
						_fieldPanelFid = (bool)value;
						value = varTmpUndo;
					}
					break;
				case PropertyId.FiducialPlacement_Omit:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOmit + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldOmit;
						_fieldOmit = (bool)value;
						value = varTmpUndo;
					}
					break;
				case PropertyId.FiducialPlacement_LocalFid:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLocalFid + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldLocalFid;
						_fieldLocalFid = (bool)value;
						value = varTmpUndo;
					}
					break;
				case PropertyId.FiducialPlacement_Angle:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldAngle;
						// Restores the radian value, which AngleDegrees reflects as well.
						_fieldAngle = (double)value;
						value = varTmpUndo;
					}
					break;
				case PropertyId.FiducialPlacement_PrintOnly:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrintOnly + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldPrintOnly;
						_fieldPrintOnly = (bool)value;
						value = varTmpUndo;
					}
					break;
				case PropertyId.FiducialPlacement_PositionTolerance:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPositionTolerance + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldPositionTolerance;
						_fieldPositionTolerance = (double)value;
						value = varTmpUndo;
					}
					break;
				case PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPreselectForInitialPositionRecognition + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldPreselectForInitialPositionRecognition;
						_fieldPreselectForInitialPositionRecognition = (bool)value;
						value = varTmpUndo;
					}
					break;
				// The entry holds a FiducialType object, because the FiducialType setter records
				// the property value rather than the OID. The coupler is kept in step: a restored
				// object sets its OID, a restored null sets 0.
				case PropertyId.FiducialPlacement_FiducialTypeRef:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFiducialType + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldFiducialType;
						// The cast accepts null, which is how a cleared reference is restored.
						_fieldFiducialType = (ProxyBizObj.FiducialType)value;
						if (_fieldFiducialType != null)
						{							
							_fieldFiducialTypeId.SetOID(_fieldFiducialType.OID, SessionInstance);
						}
						else
						{							
                            _fieldFiducialTypeId.SetOID( 0, SessionInstance);
						}
						value = varTmpUndo;
					}
					break;
				case PropertyId.FiducialPlacement_TeachPosition:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTeachPosition + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldTeachPosition;
						_fieldTeachPosition = (bool)value;
						value = varTmpUndo;
					}
					break;
				case PropertyId.FiducialPlacement_RefDesignator:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRefDesignator + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldRefDesignator;
						_fieldRefDesignator = (string)value;
						value = varTmpUndo;
					}
					break;
				// UseMaxFieldOfView and any other id are handed to OnCustomUndo.
				default:
					{
						value = OnCustomUndo(propertyId, value);
					}
					break;
			}
		}

		/// <summary>
		/// Matches only this object's own OID and otherwise asks the grid hook; unlike the deep
		/// search it never looks into the FiducialType reference.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}

				IObject oRtn = null;

				// From grid
				oRtn = OnInternalFindObject(nOid);

				return oRtn;
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Looks at this object first, then the FiducialType and its hierarchy, then the grid hook.
		/// As a side effect the FiducialType may be resolved from its coupler and stay cached.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject oRtn = null;

				if (OID == nOid)
				{
					return this;
				}

				// Resolves only when no object is cached and the coupler holds an OID.
				if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
				{
					_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBizObj.FiducialType>(SessionInstance, _fieldFiducialTypeId);
				}
				if (_fieldFiducialType != null)
				{
					// The type's own deep search runs before the direct comparison with the type's
					// OID.
					oRtn = _fieldFiducialType.InternalFindObjectDeep(nOid);
					if (oRtn != null)
					{
						return oRtn;
				    }
					if (_fieldFiducialType.OID == nOid)
					{
						return _fieldFiducialType;
				    }
				}

				// From grid
				oRtn = OnInternalFindObjectDeep(nOid);

				return oRtn;
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Matches the coupler's OID rather than a cached object, so the reference can be found
		/// before it was ever resolved; on a match it is resolved if needed and returned. Example:
		/// the coupler holds 57 and nServerObjectId is 57, so the FiducialType for 57 is created or
		/// fetched, cached and returned.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject oRtn = null;

				if (_fieldFiducialTypeId.IsLoaded && _fieldFiducialTypeId.OID == nServerObjectId)
				{
					if (_fieldFiducialType == null)
					{
						_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBizObj.FiducialType>(SessionInstance, _fieldFiducialTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFiducialType.ObjectType);
					return _fieldFiducialType;
				}

				// From grid
				oRtn = OnInternalFindServerObject(nServerObjectId);

				return oRtn;
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Records server objects reachable from this placement. The level is raised by one first,
		/// so a call with nHierarchyLevel 0 stores the FiducialType at level 1, and the type's own
		/// call raises it again, placing its children at 2.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				// When only loaded objects are wanted, an unresolved reference is skipped rather
				// than created.
				if (!bOnlyIncludeLoaded)
				{
					if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
					{
						_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBizObj.FiducialType>(SessionInstance, _fieldFiducialTypeId);
					}
				}
				// Only a FiducialType that is a server object is recorded and walked.
				if (_fieldFiducialType != null && _fieldFiducialType.IsServerObject)
				{
					// An object already present keeps the level it was first recorded with, but
					// its children are still walked.
					if (dictServerObjects.ContainsKey(_fieldFiducialType) == false)
					{
						dictServerObjects.Add(_fieldFiducialType, nHierarchyLevel);
					}
					_fieldFiducialType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// From grid
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Adds this placement itself to the list, then lets the grid hook add more.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				// From grid
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Checks this object's OID, then the cached FiducialType and its hierarchy, then the grid
		/// hook. Unlike the search methods it never resolves the coupler, so an unresolved
		/// FiducialType is not examined.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}

				if (_fieldFiducialType != null)
				{
					if (_fieldFiducialType.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
				    }
					if (_fieldFiducialType.OID == nOid)
					{
						return true;
				    }
				}

				// From grid
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FiducialPlacement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
	}
}
