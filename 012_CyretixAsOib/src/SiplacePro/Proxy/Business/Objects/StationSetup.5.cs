/*
 * Forwards station setup queries to the remote IStationSetup service channel and keeps this
 * proxy's cached sub-objects and properties in step with server notifications. Every remote call
 * follows one pattern: it copies the arguments into wire types, casting enums to Int32. It then
 * loops for up to SessionInstance.MaxNumberOfRetryAttempts, probing liveness while the session is
 * marked dead, and calls the channel with OID_Long, ParentId_Long and ServerObjectId.
 * Communication and socket errors go to ReliableChannelHelper, which advances the shared attempt
 * counter. Create, delete and update notifications are dispatched on association or property ids,
 * and any id not handled here falls through to the OnCustom hooks.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Memento;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Statistics;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults.Architecture.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Parameters;
using System.Runtime.Serialization;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
{
	#region methods

	/// <summary>
	/// Asks the server whether the board is at the reverse stopper for the given placing area,
	/// stopper index and lane. The remote call runs inside a TransactionScope that is committed
	/// after the retry loop, and the server's answer then passes through
	/// OnIsPCBAtReverseStopper_IntBusinessRuleCheck, which may replace it.
	/// </summary>
	public Boolean IsPCBAtReverseStopper(Int32 nTargetPlacingArea, Int32 nStopperPositionIndex, ConveyorLaneType conveyorLaneType)
	{
		// Any exception that escapes, whether from the retry helpers, the channel or the commit,
		// is logged here and rethrown with a bare throw, so the caller still sees the original
		// stack trace.
		try
		{

			Int32 nTargetPlacingAreaInt = nTargetPlacingArea;
			Int32 nStopperPositionIndexInt = nStopperPositionIndex;
			// The lane enum travels as its Int32 value, so the enum's numeric values must match
			// what the service expects.
			Int32 conveyorLaneTypeInt = (Int32)conveyorLaneType;

			Boolean resultInt = false;
			Boolean result = false;

			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// The for header has no increment: index is advanced only through the ref
					// parameter of ForceCheckAlive and HandleCommunicationError. The helpers
					// therefore decide how many attempts a probe or a failure uses up.
					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							// While the session is marked dead and not initializing, a liveness
							// probe replaces the call, and continue re-tests the attempt bound
							// before anything is tried again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
								continue;
							}
							result = GetChannel().IsPCBAtReverseStopper_Int_Long(OID_Long,ParentId_Long,ServerObjectId, nTargetPlacingAreaInt, nStopperPositionIndexInt, conveyorLaneTypeInt);
							// A successful call marks the service alive again, so later calls on
							// this session skip the probe.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// Only CommunicationException and SocketException are retried; any
							// other exception leaves the loop at once and reaches the outer catch.
							ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
						}
					}

					// If the loop ends without a successful call, result still holds its initial
					// false and that value is what gets committed and checked.
					resultInt = result;

					// Commit is reached only after the loop finishes normally; if an exception
					// escapes first, the using block disposes the scope without committing.
					transactionScope.Commit();
				}

			// The hook receives the original enum-typed arguments rather than their Int32 copies.
			resultInt = OnIsPCBAtReverseStopper_IntBusinessRuleCheck(resultInt, nTargetPlacingArea, nStopperPositionIndex, conveyorLaneType);

			return resultInt;
		}
		catch (Exception exception)
		{
			Logger.DoLog("StationSetup.IsPCBAtReverseStopper_Int(): Got exception!", Logger.LogLevel.Error, exception);

			throw;
		}
	}

	/// <summary>
	/// Fetches the minimum and maximum of the non-LBO stopper range for placing area nbPa, using
	/// the same transaction and retry pattern as IsPCBAtReverseStopper.
	/// OnGetNonLBOStopperRangeBusinessRuleCheck can then adjust both values through ref.
	/// </summary>
	public void GetNonLBOStopperRange(Int32 nbPa, out Double dMin, out Double dMax)
	{
		try
		{

			Int32 nbPaInt = nbPa;
			Double dMinInt = 0;
			Double dMaxInt = 0;

			// Both out values start at 0, so if no attempt succeeds the range comes back as 0 to 0
			// and is still passed through the business rule hook.
			dMin = 0;
			dMax = 0;

			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
								continue;
							}
							// The channel fills the local copies; they are copied to the caller's
							// out parameters only after the loop ends.
							GetChannel().GetNonLBOStopperRange_Long(OID_Long,ParentId_Long,ServerObjectId, nbPaInt, out dMinInt, out dMaxInt);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
						}
					}

					dMin = dMinInt;
					dMax = dMaxInt;

					transactionScope.Commit();
				}

			// Runs after the transaction scope is disposed, so anything the hook does lies outside
			// that scope.
			OnGetNonLBOStopperRangeBusinessRuleCheck(nbPa, ref dMin, ref dMax);

		}
		catch (Exception exception)
		{
			Logger.DoLog("StationSetup.GetNonLBOStopperRange(): Got exception!", Logger.LogLevel.Error, exception);

			throw;
		}
	}

	/// <summary>
	/// Gets the maximum board width for a lane. Unlike the two methods above, there is no
	/// transaction scope and no business rule hook; the server value is returned as it arrives, or
	/// 0 if no attempt succeeds.
	/// </summary>
	public Double GetMaxBoardWidth(ConveyorLaneType nLaneId)
	{
		try
		{

			Int32 nLaneIdInt = (Int32)nLaneId;
			Double resultInt = 0;
			Double result = 0;

			for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
						continue;
					}
					result = GetChannel().GetMaxBoardWidth_Int_Long(OID_Long,ParentId_Long,ServerObjectId, nLaneIdInt);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
			}

			resultInt = result;

			return resultInt;
		}
		catch (Exception exception)
		{
			Logger.DoLog("StationSetup.GetMaxBoardWidth_Int(): Got exception!", Logger.LogLevel.Error, exception);

			throw;
		}
	}

	/// <summary>
	/// Gets the PCB stop edge for a placing area and lane. The server returns a contract-side
	/// Point3d, which is wrapped into this proxy's Point3d type with this object passed as its
	/// parent.
	/// </summary>
	public Point3d GetPCBStopEdge(Int32 lPlacingAreaId, ConveyorLaneType nLaneId)
	{
		try
		{

			Int32 lPlacingAreaIdInt = lPlacingAreaId;
			Int32 nLaneIdInt = (Int32)nLaneId;
			Point3d resultInt = null;
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d result = null;

			for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
						continue;
					}
					result = GetChannel().GetPCBStopEdge_Int_Long(OID_Long,ParentId_Long,ServerObjectId, lPlacingAreaIdInt, nLaneIdInt);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
			}

			// A null reply, or a loop that never succeeded, skips the wrapping step, so the method
			// returns null rather than an empty point.
			if (result != null)
			{
				resultInt = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, result,
					(IObject)this,
					true);
			}

			return resultInt;
		}
		catch (Exception exception)
		{
			Logger.DoLog("StationSetup.GetPCBStopEdge_Int(): Got exception!", Logger.LogLevel.Error, exception);

			throw;
		}
	}

	/// <summary>
	/// Overload that adds a stopper index and calls the separate GetPCBStopEdge2 operation on the
	/// channel. Its result is wrapped in the same way as the two-argument overload, and null is
	/// again passed through as null.
	/// </summary>
	public Point3d GetPCBStopEdge(Int32 lPlacingAreaId, Int32 nStopperIndex, ConveyorLaneType nLaneId)
	{
		try
		{

			Int32 lPlacingAreaIdInt = lPlacingAreaId;
			Int32 nStopperIndexInt = nStopperIndex;
			Int32 nLaneIdInt = (Int32)nLaneId;
			Point3d resultInt = null;
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d result = null;

			for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
						continue;
					}
					result = GetChannel().GetPCBStopEdge2_Int_Long(OID_Long,ParentId_Long,ServerObjectId, lPlacingAreaIdInt, nStopperIndexInt, nLaneIdInt);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
			}

			if (result != null)
			{
				resultInt = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, result,
					(IObject)this,
					true);
			}

			return resultInt;
		}
		catch (Exception exception)
		{
			Logger.DoLog("StationSetup.GetPCBStopEdge2_Int(): Got exception!", Logger.LogLevel.Error, exception);

			throw;
		}
	}

	/// <summary>
	/// Asks the server whether the conveyor lane setting for lLaneId is valid, without a
	/// transaction scope or hook. It returns false both when the server says no and when no attempt
	/// succeeds.
	/// </summary>
	public Boolean IsConveyorLaneSettingValid(Int32 lLaneId)
	{
		try
		{

			Int32 lLaneIdInt = lLaneId;
			Boolean resultInt = false;
			Boolean result = false;

			for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
						continue;
					}
					result = GetChannel().IsConveyorLaneSettingValid_Long(OID_Long,ParentId_Long,ServerObjectId, lLaneIdInt);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
			}

			resultInt = result;

			return resultInt;
		}
		catch (Exception exception)
		{
			Logger.DoLog("StationSetup.IsConveyorLaneSettingValid(): Got exception!", Logger.LogLevel.Error, exception);

			throw;
		}
	}

	/// <summary>
	/// Returns the server's Boolean result together with the fixed rail position for the lane. If
	/// no attempt succeeds, the method reports false with a position of 0.
	/// </summary>
	public Boolean GetFixedConveyorRailPosition(Int32 lLaneId, out Double pdFixedRailPosition)
	{
		try
		{

			Int32 lLaneIdInt = lLaneId;
			Double pdFixedRailPositionInt = 0;
			Boolean resultInt = false;
			Boolean result = false;

			pdFixedRailPosition = 0;

			for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
						continue;
					}
					result = GetChannel().GetFixedConveyorRailPosition_Long(OID_Long,ParentId_Long,ServerObjectId, lLaneIdInt, out pdFixedRailPositionInt);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
				}
			}

			// The out value is copied from the local whether or not the call succeeded, so the
			// caller always gets a defined number.
			pdFixedRailPosition = pdFixedRailPositionInt;
			resultInt = result;

			return resultInt;
		}
		catch (Exception exception)
		{
			Logger.DoLog("StationSetup.GetFixedConveyorRailPosition(): Got exception!", Logger.LogLevel.Error, exception);

			throw;
		}
	}

	#endregion //methods

	#region interface methods and properties

	/// <summary>
	/// Called by the derived class after an association was modified by a client. 
	/// Sends the modifications to the server.
	/// </summary>
	protected override void OnUpdatedAssociation()
	{
		// The debug start message is guarded by IsDebugEnabled, while errors are logged
		// unconditionally further down.
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting StationSetup.OnUpdatedAssociation()");
		}

		// Tells the server which association changed, passing _aid as an Int32. Unlike the query
		// methods, other exceptions are caught inside the loop, logged and rethrown from there,
		// and nothing is returned.
		for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; )
		{
			try
			{
				if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
				{
					ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
					continue;
				}
				// ServerObjectId is passed in the first position, where the query methods pass
				// OID_Long.
				GetChannel().AssociationChanged_Int_Long( ServerObjectId, ParentId_Long ,ServerObjectId, (Int32)_aid);
				SessionInstance.IsServiceAlive = true;
				break;
			}
			catch (System.ServiceModel.CommunicationException e)
			{
				ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
			}
			catch (System.Net.Sockets.SocketException e)
			{
				ReliableChannelHelper.HandleCommunicationError(ref index, e, SessionInstance);
			}
			catch (Exception e)
			{
				Logger.DoLog("StationSetup.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);

				throw;
			}
		}

	}

	/// <summary>
	/// Gets the service channel to the server.
	/// If there is no open channel it will automatically
	/// create a new one.
	/// </summary>
	/// <returns></returns>
	private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationSetup GetChannel()
	{
		//Logging is done in every derived version of method.
		return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationSetup>("IStationSetup", SessionInstance);

	}

	/// <summary>
	/// Gets the underlying proxy that implenents the WCF channel
	/// </summary>
	/// <returns></returns>
	[return: SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
	object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
	{
		//Logging is done in every derived version of method.
		return GetChannel();
	}

	/// <summary>
	/// Applies a server create notification to the child that matches its association id.
	/// Collection associations delegate to their collection, while single-valued ones create a
	/// proxy object only when the field is empty.
	/// </summary>
	internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
	{
		switch ((AssociationId) notificationCreate.AID_Int) 
		{
			case AssociationId.StationSetup_m_spStationLocations:
				_fieldStationLocations.ProcessCreateNotification(notificationCreate);
				break;
			case AssociationId.StationSetup_m_spVisionSystem:
				// An existing child with a non-zero OID is kept, so a repeated create notification
				// for the same association does not replace the instance callers already hold.
				if (_fieldVisionSystem == null || (_fieldVisionSystem).OID_Long == 0)
				{
					_fieldVisionSystem =
						ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<VisionSystem>(
							SessionInstance, notificationCreate, this);
				}
				break;
			case AssociationId.StationSetup_m_spPlacingAreas:
				_fieldPlacingAreas.ProcessCreateNotification(notificationCreate);
				break;
			case AssociationId.StationSetup_m_spStationConveyorSystemSetup:
				if (_fieldStationConveyorSystemSetup == null || (_fieldStationConveyorSystemSetup).OID_Long == 0)
				{
					_fieldStationConveyorSystemSetup =
						ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StationConveyorSystemSetup>(
							SessionInstance, notificationCreate, this);
				}
				break;
			default:
				// Association ids not listed here are passed to OnCustomProcessCreateNotification,
				// so new associations need handling either here or in that hook.
				OnCustomProcessCreateNotification(notificationCreate);
				break;
		}
	}

	/// <summary>
	/// Removes the child whose OID matches and returns true at the first match. Checks run in a
	/// fixed order: the station locations, the vision system, the placing areas, then the conveyor
	/// system setup, before falling back to the custom hook.
	/// </summary>
	internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
	{
		if (_fieldStationLocations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		{
			return true;
		}
		
		if (_fieldVisionSystem != null &&
			((IObject)_fieldVisionSystem).OID_Long == nDeleteSubObjectOid)
		{
			// The child is removed from the named server parent when there is one, and the field
			// is then cleared so a later create notification can build a fresh instance.
			if (ServerParentNamed != null)
			{
				ServerParentNamed.RemoveSubObject(_fieldVisionSystem);
			}
			_fieldVisionSystem = null;
			return true;
		}
		 
		if (_fieldPlacingAreas.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		{
			return true;
		}
		
		if (_fieldStationConveyorSystemSetup != null &&
			((IObject)_fieldStationConveyorSystemSetup).OID_Long == nDeleteSubObjectOid)
		{
			if (ServerParentNamed != null)
			{
				ServerParentNamed.RemoveSubObject(_fieldStationConveyorSystemSetup);
			}
			_fieldStationConveyorSystemSetup = null;
			return true;
		}
		
		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	}
	
	/// <summary>
	/// Applies each packet of an update notification in order, passing that packet's version to the
	/// setter. NewValue is cast straight to the field's type, so a packet whose value has another
	/// type throws InvalidCastException and the remaining packets are not applied.
	/// </summary>
	internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
	{
		foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
		{
			var version = packet.Version;
			switch ((PropertyId) packet.PropertyId_Int) 
			{
				case PropertyId.StationSetup_VisionSystem:
					SetVersionAndUpdate(PropertyId.StationSetup_VisionSystem, version, ref _fieldVisionSystem, (VisionSystem) packet.NewValue);
					break;
				case PropertyId.StationSetup_PCBCameraRef:
					// Reference properties arrive as an Int64 OID rather than an object;
					// SetVersionAndUpdateReference receives that OID together with the stored id
					// field.
					SetVersionAndUpdateReference(PropertyId.StationSetup_PCBCameraRef, version, ref _fieldPCBCamera, _fieldPCBCameraId, (Int64) packet.NewValue);
					break;
				case PropertyId.StationSetup_EndOfCluster:
					SetVersionAndUpdate(PropertyId.StationSetup_EndOfCluster, version, ref _fieldEndOfCluster, (Boolean) packet.NewValue);
					break;
				case PropertyId.StationSetup_BarcodeSystem:
					SetVersionAndUpdateReference(PropertyId.StationSetup_BarcodeSystem, version, ref _fieldBarcodeSystem, _fieldBarcodeSystemId, (Int64)packet.NewValue);
					break;
				case PropertyId.StationSetup_WhisperDownTheMachine:
					SetVersionAndUpdate(PropertyId.StationSetup_WhisperDownTheMachine, version, ref _fieldWhisperDownTheMachine, (Boolean) packet.NewValue);
					break;
				case PropertyId.StationSetup_SlowConveyorMode:
					SetVersionAndUpdate(PropertyId.StationSetup_SlowConveyorMode, version, ref _fieldSlowConveyorMode, (Boolean) packet.NewValue);
					break;
				case PropertyId.StationSetup_StationConveyorSystemSetup:
					SetVersionAndUpdate(PropertyId.StationSetup_StationConveyorSystemSetup, version, ref _fieldStationConveyorSystemSetup, (StationConveyorSystemSetup) packet.NewValue);
					break;
				case PropertyId.StationSetup_OmitStation:
					SetVersionAndUpdate(PropertyId.StationSetup_OmitStation, version, ref _fieldOmitStation, (Boolean) packet.NewValue);
					break;
				case PropertyId.StationSetup_HeavyBoardConveyorMode:
					SetVersionAndUpdate(PropertyId.StationSetup_HeavyBoardConveyorMode, version, ref _fieldHeavyBoardConveyorMode, (Boolean) packet.NewValue);
					break;
				case PropertyId.StationSetup_SoftwareVersion:
					SetVersionAndUpdate(PropertyId.StationSetup_SoftwareVersion, version, ref _fieldSoftwareVersion, (String) packet.NewValue);
					break;
				case PropertyId.StationSetup_ArbitrarySetupMode:
					SetVersionAndUpdate(PropertyId.StationSetup_ArbitrarySetupMode, version, ref _fieldArbitrarySetupMode, (ArbitrarySetupMode) packet.NewValue);
					break;
				case PropertyId.StationSetup_IsSupportPinModuleActive:
					SetVersionAndUpdate(PropertyId.StationSetup_IsSupportPinModuleActive, version, ref _fieldIsSupportPinModuleActive, (Boolean) packet.NewValue);
					break;
				case PropertyId.StationSetup_PlacementDistributionMode:
					SetVersionAndUpdate(PropertyId.StationSetup_PlacementDistributionMode, version, ref _fieldPlacementDistributionMode, (ComponentPlacementDistributionMode) packet.NewValue);
					break;
				case PropertyId.StationSetup_PrePickMode:
					SetVersionAndUpdate(PropertyId.StationSetup_PrePickMode, version, ref _fieldPrePickMode, (StationPrePickMode) packet.NewValue);
					break;
				case PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement:
					SetVersionAndUpdate(PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement, version, ref _fieldActivatePeriodicFiducialMeasurement, (Boolean) packet.NewValue);
					break;
				case PropertyId.StationSetup_StationTopologyConfiguration:
					SetVersionAndUpdate(PropertyId.StationSetup_StationTopologyConfiguration, version, ref _fieldStationTopologyConfiguration, (StationTopologyConfiguration) packet.NewValue);
					break;
				case PropertyId.StationSetup_WhisperDownTheLineModeBarcode:
					SetVersionAndUpdate(PropertyId.StationSetup_WhisperDownTheLineModeBarcode, version, ref _fieldWhisperDownTheLineModeBarcode, (WhisperDownTheLineModeBarcodes) packet.NewValue);
					break;
				default:
					// Property ids not listed here go to OnCustomProcessUpdateNotification, one
					// packet at a time.
					OnCustomProcessUpdateNotification(packet);
					break;
			}
		}
	}

	/// <summary>
	/// finds an obeject
	/// </summary>
	/// <param name="nOid"></param>
	/// <returns></returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObject(Int32 nOid)
	{
		// Widening Int32 to long loses no value, so both overloads look up the same OID.
		return FindObject((long) nOid);
	}
	[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
	public override IObject FindObject(Int64 nOid)
	{
		// Starts as null so the finally block can tell a found object from a miss, or from an
		// exception thrown before assignment.
		IObject foundObject = null;

		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting StationSetup[{1}]:FindObject({0})", nOid, OID_Long);
		}

		try
		{
			foundObject = InternalFindObject(nOid);
			return foundObject;
		}
		catch (Exception exception)
		{
			//Log because this is where the exception appeared!
			Logger.DoLog("StationSetup.FindObject(): Got exception!", Logger.LogLevel.Error, exception);

			throw;
		}
		finally
		{
			// The finally block logs the outcome at the default level even when debug logging is
			// off. After an exception, foundObject is still null, so a "did not find" entry
			// follows the error entry.
			if (foundObject != null)
			{
				Logger.DoLog("StationSetup[{2}].FindObject({0}) found object type: {1}", nOid,
							foundObject.GetType().Name, OID_Long);
			}
			else
			{
				Logger.DoLog("StationSetup[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}
	}

	/// <summary>
	/// finds an object hierarchically
	/// </summary>
	/// <param name="nOid"></param>
	/// <returns></returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObjectDeep(Int32 nOid)
	{
		// Same widening as FindObject; the int and long forms of one OID resolve identically.
		return FindObjectDeep((long) nOid);
	}
	[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
	public override IObject FindObjectDeep(Int64 nOid)
	{
		IObject foundObject = null;

		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting StationSetup[{1}]:FindObjectDeep({0})", nOid, OID_Long);
		}

		try
		{
			foundObject = InternalFindObjectDeep(nOid);
			return foundObject;
		}
		catch (Exception exception)
		{
			//Log because this is where the exception appeared!
			Logger.DoLog("StationSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);

			throw;
		}
		finally
		{
			// As in FindObject, the outcome entry is written on every path, including after an
			// exception has already been logged as an error.
			if (foundObject != null)
			{
				Logger.DoLog("StationSetup[{2}].FindObjectDeep({0}) found object type: {1}", nOid,
							foundObject.GetType().Name, OID_Long);
			}
			else
			{
				Logger.DoLog("StationSetup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
		}
	}

	#endregion //interface methods
}
}
