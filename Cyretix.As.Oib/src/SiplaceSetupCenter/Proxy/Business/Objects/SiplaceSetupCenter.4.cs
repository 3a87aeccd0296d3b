using System;
using System.ServiceModel;
using System.Text;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Cyretix.As.Oib.WS.Eventing.Contracts.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using ISiplaceSetupCenterService = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter;


namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
	public partial class SiplaceSetupCenter : ISiplaceSetupCenter, IConfigure, IDisposable
	{

		#region ISiplaceSetupCenter Member

		/// <summary>
		/// Unlocks the online feeders.
		/// </summary>
		public UnlockOnlineFeedersResponse UnlockOnlineFeeders(UnlockOnlineFeedersRequest request)
		{
			// Every service call first rejects a disposed instance, before any proxy or cached
			// channel is touched.
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				// The call runs through the endpoint cache under this instance's id, using the
				// current factory, so channels can be reused and are released together on dispose.
				// Exceptions are logged with the method name and rethrown unchanged.
				return EndpointCache.DoReliableCallFactory<UnlockOnlineFeedersResponse, ISiplaceSetupCenterService, UnlockOnlineFeedersRequest>(
					_instanceId, proxy.UnlockOnlineFeeders, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in UnlockOnlineFeeders(UnlockOnlineFeedersRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets the mount location of a packaging unit.
		/// </summary>
		public GetPackagingUnitMountLocationResponse GetPackagingUnitMountLocation(GetPackagingUnitMountLocationRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<GetPackagingUnitMountLocationResponse, ISiplaceSetupCenterService, GetPackagingUnitMountLocationRequest>(
					_instanceId, proxy.GetPackagingUnitMountLocation, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in GetPackagingUnitMountLocation(GetPackagingUnitMountLocationRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Sets the threshold activation.
		/// </summary>
		public SetThresholdActivationResponse SetThresholdActivation(SetThresholdActivationRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<SetThresholdActivationResponse, ISiplaceSetupCenterService, SetThresholdActivationRequest>(
					_instanceId, proxy.SetThresholdActivation, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in SetThresholdActivation(SetThresholdActivationRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets the stock location.
		/// </summary>
		public GetStockLocationResponse GetStockLocation(GetStockLocationRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<GetStockLocationResponse, ISiplaceSetupCenterService, GetStockLocationRequest>(
					_instanceId, proxy.GetStockLocation, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in GetStockLocation(GetStockLocationRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets the packaging unit locations on feeders.
		/// </summary>
		public GetPackagingUnitLocationsOnFeedersResponse GetPackagingUnitLocationsOnFeeders(GetPackagingUnitLocationsOnFeedersRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<GetPackagingUnitLocationsOnFeedersResponse, ISiplaceSetupCenterService, GetPackagingUnitLocationsOnFeedersRequest>(
					_instanceId, proxy.GetPackagingUnitLocationsOnFeeders, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in GetPackagingUnitLocationsOnFeeders(GetPackagingUnitLocationsOnFeedersRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets the packaging unit locations in cartridges.
		/// </summary>
		public GetPackagingUnitLocationsInCartridgesResponse GetPackagingUnitLocationsInCartridges(GetPackagingUnitLocationsInCartridgesRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<GetPackagingUnitLocationsInCartridgesResponse, ISiplaceSetupCenterService, GetPackagingUnitLocationsInCartridgesRequest>(
					_instanceId, proxy.GetPackagingUnitLocationsInCartridges, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in GetPackagingUnitLocationsInCartridges(GetPackagingUnitLocationsInCartridgesRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets the packaging unit locations in cassettes.
		/// </summary>
		public GetPackagingUnitLocationsInCassettesResponse GetPackagingUnitLocationsInCassettes(GetPackagingUnitLocationsInCassettesRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<GetPackagingUnitLocationsInCassettesResponse, ISiplaceSetupCenterService, GetPackagingUnitLocationsInCassettesRequest>(
					_instanceId, proxy.GetPackagingUnitLocationsInCassettes, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in GetPackagingUnitLocationsInCassettes(GetPackagingUnitLocationsInCassettesRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets the packaging unit locations in tray carriers.
		/// </summary>
		public GetPackagingUnitLocationsInTrayCarriersResponse GetPackagingUnitLocationsInTrayCarriers(GetPackagingUnitLocationsInTrayCarriersRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<GetPackagingUnitLocationsInTrayCarriersResponse, ISiplaceSetupCenterService, GetPackagingUnitLocationsInTrayCarriersRequest>(
					_instanceId, proxy.GetPackagingUnitLocationsInTrayCarriers, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in GetPackagingUnitLocationsInTrayCarriers(GetPackagingUnitLocationsInTrayCarriersRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Checks whether the machine is ready for moving in changeover tables.
		/// </summary>
		public IsMachineReadyForMoveInChangeoverTablesResponse IsMachineReadyForMoveInChangeoverTables(IsMachineReadyForMoveInChangeoverTablesRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<IsMachineReadyForMoveInChangeoverTablesResponse, ISiplaceSetupCenterService, IsMachineReadyForMoveInChangeoverTablesRequest>(
					_instanceId, proxy.IsMachineReadyForMoveInChangeoverTables, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in IsMachineReadyForMoveInChangeoverTables(IsMachineReadyForMoveInChangeoverTablesRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Checks whether the machine is ready for moving out changeover tables.
		/// </summary>
		public IsMachineReadyForMoveOutChangeoverTablesResponse IsMachineReadyForMoveOutChangeoverTables(IsMachineReadyForMoveOutChangeoverTablesRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<IsMachineReadyForMoveOutChangeoverTablesResponse, ISiplaceSetupCenterService, IsMachineReadyForMoveOutChangeoverTablesRequest>(
					_instanceId, proxy.IsMachineReadyForMoveOutChangeoverTables, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in IsMachineReadyForMoveOutChangeoverTables(IsMachineReadyForMoveOutChangeoverTablesRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Registers a changeover table.
		/// </summary>
		public RegisterChangeoverTableResponse RegisterChangeoverTable(RegisterChangeoverTableRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<RegisterChangeoverTableResponse, ISiplaceSetupCenterService, RegisterChangeoverTableRequest>(
					_instanceId, proxy.RegisterChangeoverTable, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in RegisterChangeoverTable(RegisterChangeoverTableRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Moves a changeover table into a station location.
		/// </summary>
		public MoveChangeoverTableIntoStationLocationResponse MoveChangeoverTableIntoStationLocation(MoveChangeoverTableIntoStationLocationRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<MoveChangeoverTableIntoStationLocationResponse, ISiplaceSetupCenterService, MoveChangeoverTableIntoStationLocationRequest>(
					_instanceId, proxy.MoveChangeoverTableIntoStationLocation, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in MoveChangeoverTableIntoStationLocation(MoveChangeoverTableIntoStationLocationRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Moves a changeover table out of a station location.
		/// </summary>
		public MoveChangeoverTableOutOfStationLocationResponse MoveChangeoverTableOutOfStationLocation(MoveChangeoverTableOutOfStationLocationRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<MoveChangeoverTableOutOfStationLocationResponse, ISiplaceSetupCenterService, MoveChangeoverTableOutOfStationLocationRequest>(
					_instanceId, proxy.MoveChangeoverTableOutOfStationLocation, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in MoveChangeoverTableOutOfStationLocation(MoveChangeoverTableOutOfStationLocationRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets the changeover tables of the active setup.
		/// </summary>
		public GetChangeOverTablesOfActiveSetupResponse GetChangeOverTablesOfActiveSetup(GetChangeOverTablesOfActiveSetupRequest request)
		{
			CheckDisposed();
			try
			{
				var proxy = GetProxy();
				return EndpointCache.DoReliableCallFactory<GetChangeOverTablesOfActiveSetupResponse, ISiplaceSetupCenterService, GetChangeOverTablesOfActiveSetupRequest>(
					_instanceId, proxy.GetChangeOverTablesOfActiveSetup, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Exception in GetChangeOverTablesOfActiveSetup(GetChangeOverTablesOfActiveSetupRequest request)  ", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Returns a string describing the current state of this instance.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			// Formatting errors are swallowed so that calling ToString, for example from logging
			// or a debugger, never throws. The text built so far is still returned.
			try
			{
				sb.AppendFormatSafe("AdapterEndpoint: {0}, ", EndpointAddress);
				sb.AppendFormatSafe("AdapterProcessId: {0}, ", _scAdapterProcessId);
				sb.AppendFormatSafe("OIBCoreComputerName: {0}, ", OIBCoreComputerName);
				sb.AppendFormatSafe("SubscriptionTimeout: {0}, ", SubscriptionTimeout);
				// The null-conditional operator keeps a missing subscription from throwing. It
				// shows as an empty value.
				sb.AppendFormatSafe("SubscriptionId: {0}, ", SubscriptionId?.Value);
				sb.AppendFormatSafe("CallbackAddress: {0}, ", CallbackAddress);
				sb.AppendFormatSafe("OIBCorePort: {0}, ", OIBCorePort);
				sb.AppendFormatSafe("UseCoreTcpEndpoint: {0}, ", UseCoreTcpEndpoint);
				sb.AppendFormatSafe("UseSecureCoreEndpoints: {0}, ", UseSecureCoreEndpoints);
				sb.AppendFormatSafe("CurrentStateProxyToService: {0}, ", CurrentStateProxyToService);
				sb.AppendFormatSafe("CurrentStateServiceToApplication: {0}, ", CurrentStateServiceToApplication);
				sb.AppendFormatSafe("CurrentStateServiceToCore: {0}, ", CurrentStateServiceToCore);
				sb.AppendFormatSafe("CurrentStateProxyToService: {0}", CurrentStateProxyToService);
			}
			catch (Exception)
			{
			}
			return sb.ToString();
		}


		#region Constructor/Destructor

		/// <summary>Releases all resources used by this instance.</summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>Dispose method, allows to free unmanaged resources</summary>
		/// <param name="bDisposing"></param>
		void Dispose(bool bDisposing)
		{
			// The instance id is logged so each disposal can be matched to the channels released
			// for that id below.
			Logger.DoLog(Logger.LogLevel.Info,
				"Dispose({0}) called. {1}", bDisposing, _instanceId);
			//We don't want it to be called twice
			if (true == _disposed)
			{
				return;
			}
			//So that, bDisposing won't be called
			_disposed = true;
			// Only the explicit Dispose path passes true. The finalizer is suppressed there
			// because cleanup has already run.
			if (bDisposing)
			{
				//No need to call the finalizer since we've explicitly cleaned up already
				GC.SuppressFinalize(this);
			}

			try
			{
				// de-allocate memory reserved for timer objects
				if (_subscriptionTimer != null)
				{
					// The timer is disabled and its handler detached before it is disposed, so an
					// elapsed event already queued does not run the subscription renewal on a
					// half-disposed instance.
					_subscriptionTimer.Enabled = false;
					_subscriptionTimer.Elapsed -= SubscriptionTimerElapsed;
					_subscriptionTimer.Dispose();
					_subscriptionTimer = null;
				}

				if (_checkConnectionStateTimer != null)
				{
					// The connection-state timer is shut down in the same order: disable, detach,
					// dispose, then null, so a second pass skips it.
					_checkConnectionStateTimer.Enabled = false;
					_checkConnectionStateTimer.Elapsed -= CheckConnectionStateTimerOnElapsed;
					_checkConnectionStateTimer.Dispose();
					_checkConnectionStateTimer = null;
				}

				// Unsubscribe from core if we've created this as single instance object
				// Otherwise the last unsubscribe called to a singleton object
				// will make this object completely useless because there won't be
				// any subscription established for the calls.
				// If you really want to remove the subscription, call this method first
				// and then call UnsubscribeFromCoreEvents.
				if (_nonPermanentSubscription)
				{
					// Only a non-permanent subscription is removed here. A permanent one stays in
					// place so other users of the same subscription keep receiving events after
					// this instance is gone.
					InternalUnsubscribeFromCoreEvents();
				}

				// The callback host is stopped after the unsubscribe, so the core can still reach
				// the callback address while the subscription is being removed.
				StopCallbackHost();
			}
			catch (CommunicationException ce)
			{
				Logger.DoLog("During Unsubscribe got communication exception: " + ce, Logger.LogLevel.Error);
			}
			catch (Exception ex)
			{
				Logger.DoLog("During Unsubscribe got exception: " + ex, Logger.LogLevel.Error);
			}

			ReleaseProxy();

			if (_factory != null)
			{
				_factory.Close();
				_factory = null;
			}

			// Channels cached for this instance are released last, after the proxy and factory
			// fields are cleared, so no call on this object reuses a cached channel afterwards.
			// The one-second span bounds how long the release may take.
			EndpointCache.ReleaseAllChannels(_instanceId, TimeSpan.FromSeconds(1), false);

			//Indicate that the instance has been disposed.
			_disposed = true;
		}


		/// <summary>Releases the proxy.</summary>
		private void ReleaseProxy()
		{
			if (_proxy != null)
			{
				// instead of every channel factory creates a new instance of the proxy class per call we
				// re-use it here per endpoint address cashed within the EndpointCache class
				// thus we must not close the proxy channel here!!!
				// Anyway, we ensure the proper closing of the channels by these calls
				EndpointHelper.CloseChannel(_proxy);
				_proxy = null;
			}
			_factory = null;
			// The subscription manager proxy is released the same way and its factory reference
			// dropped. Reconfiguring therefore always starts without a subscription channel.
			if (_proxySubscriptionManager != null)
			{
				EndpointHelper.CloseChannel(_proxySubscriptionManager);
				_proxySubscriptionManager = null;
			}
			_factorySubscriptionManager = null;
		}
		#endregion

		#region IConfigure Member


		/// <summary>
		/// Configure the system by our self by the givven endpoint address and binding
		/// </summary>
		public void ConfigureByEndpoint(string strEndpoint, string strBinding)
		{
			CheckDisposed();
			try
			{
				// release current binding
				ReleaseProxy();
				// Just instance the proxy here because when we subscribe to the SCA and the SCA isn't up (running)
				// we'll get a NegativeAcknowledge because we don't have a connection to a client for callbacks
				_factory = GetChannelFactory(new EndpointAddress(strEndpoint));
				// A subscription is attempted only after the new factory is in place, as the
				// subscription depends on it.
				CheckForSubscriptionFromConfig();
			}
			catch (Exception ex)
			{
				// Failures are logged and not rethrown. The caller gets no exception, and after an
				// early failure the proxy stays released with no factory, so later calls have no
				// usable channel.
				Logger.DoLog("Exception in ConfigureByEndpoint  ", Logger.LogLevel.Error, ex);
				//Don't throw
			}
		}

		/// <summary>
		/// Configure the system by the .net configurationfile entries
		/// </summary>
		public void ConfigureByConfiguration(string strEndpoinConfigurationName)
		{
			CheckDisposed();
			try
			{
				// release current binding
				ReleaseProxy();
				// Just instance the proxy here because when we subscribe to the SCA and the SCA isn't up (running)
				// we'll get a NegativeAcknowledge because we don't have a connection to a client for callbacks
				_factory = new ChannelFactory<ISiplaceSetupCenterService>(strEndpoinConfigurationName);
				//add the UM behavior to our factory
				CredentialManager.AddUMEndpointBehaviorToFactory(_factory);
				// The application behaviour is added to the endpoint, after the user-management
				// behaviour, for the same reason.
				EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
				CheckForSubscriptionFromConfig();
			}
			catch (Exception ex)
			{
				// As with ConfigureByEndpoint, configuration errors are only logged, so callers
				// must check the connection state to see whether setup succeeded.
				Logger.DoLog("Exception in ConfigureByConfiguration  ", Logger.LogLevel.Error, ex);
				//Don't throw
			}
		}
		#endregion

		#region EventSubscribing

		/// <summary>
		/// Subscribes to core events
		/// </summary>
		/// <returns>Returns the subscription success</returns>
		public bool SubscribeToCoreEvents(string coreComputerName)
		{
			// subscribe
			Logger.DoLog("SubscribeToCoreEvents({0}) called", coreComputerName);
			CheckDisposed();
			// The core computer name is stored before subscribing. The internal subscription reads
			// this field, and it also persists for later renewals.
			_oibCoreComputerName = coreComputerName;
			var bReturn = InternalSubscribeToCoreEvents();
			Logger.DoLog("SubscribeToCoreEvents({0}) finished, returning {1}", coreComputerName, bReturn);
			return bReturn;
		}


		/// <summary>
		/// Subscribes for events on the core using the specified callback name.
		/// </summary>
		/// <param name="strCallbackName">Name of the STR callback.</param>
		/// <returns></returns>
		public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName)
		{
			Logger.DoLog("SubscribeToCoreEvents({0}, {1}) called", coreComputerName, strCallbackName);
			CheckDisposed();
			_oibCoreComputerName = coreComputerName;
			// The callback name must be stored before the URI is rebuilt, because the callback
			// address is derived from it.
			_callbackName = strCallbackName;
			// ensure callback URL is set properly
			BuildCallBackUri();
			var bReturn = InternalSubscribeToCoreEvents();
			Logger.DoLog("SubscribeToCoreEvents({0}, {1}) finished, returning {2}", coreComputerName, strCallbackName, bReturn);
			return bReturn;
		}

		#endregion
	}
}
