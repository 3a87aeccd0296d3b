using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Configuration;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Common.Settings;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Cyretix.Serializing;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    /// <summary>
    /// Class for SiplaceSetupCenter service access
    /// </summary>
    public partial class SiplaceSetupCenter : Interfaces.ISiplaceSetupCenter, IConfigure, IDisposable
    {
        #region NonServiceCode
        #region Public ISiplaceSetupCenter
        #region Public

        /// <summary>
        /// Refills the specified packaging unit locations.
        /// </summary>
        /// <param name="packagingUnitLocations">A mapping of packaging units to their desired location.</param>
        /// <returns>Returns a response containing operation count and, optionaly, a list of error messages.</returns>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public PackagingUnitLocationResponse RefillPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                // Every service call here follows the same shape: a disposed check first, then a
                // call through EndpointCache.DoReliableCallFactory keyed by _instanceId with
                // _factory. Any exception is logged at error level and rethrown unchanged, so
                // callers still see the original exception and stack.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.RefillPackagingUnits, packagingUnitLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in RefillPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Tear downs the specified component locations.
        /// </summary>
        /// <param name="componentLocations">A mapping of components to their desired location.</param>
        /// <returns>Returns a response containing operation count and, optionaly, a list of error messages.</returns>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public ComponentLocationResponse TearDownComponentLocations(List<ComponentLocation> componentLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.TearDownComponentLocations, componentLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in TearDownComponentLocations(List<ComponentLocation> componentLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Activates the component locations.
        /// </summary>
        /// <param name="componentLocations">The component locations.</param>
        /// <returns>Returns a response containing operation count and, optionaly, a list of error messages.</returns>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposesDeactivate.")]
        public ComponentLocationResponse ActivateComponentLocations(List<ComponentLocation> componentLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ActivateComponentLocations, componentLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in ActivateComponentLocations(List<ComponentLocation> componentLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Deactivates the component locations.
        /// </summary>
        /// <param name="componentLocations">The component locations.</param>
        /// <param name="reason">A string reason containing a userdefined deactivation reason.</param>
        /// <returns>Returns a response containing operation count and, optionaly, a list of error messages.</returns>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public ComponentLocationResponse DeactivateComponentLocations(List<ComponentLocation> componentLocations, string reason)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                // The reason string is passed through to the service as given; null or empty
                // values are not checked here.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.DeactivateComponentLocations, componentLocations, reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in DeactivateComponentLocations(List<ComponentLocation> componentLocations, string reason)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Locks the packaging units. Prevents the packaging unit from beeing used by setups.
        /// </summary>
        /// <param name="puIDs">The packaging unit IDs.</param>
        /// <param name="reason">A string reason containing a userdefined locking reason.</param>
        /// <returns>Returns a response containing operation count and, optionaly, a list of error messages.</returns>
        public PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                // Same call pattern as above, with the user-defined reason forwarded unchanged.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.LockPackagingUnits, puIDs, reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in LockPackagingUnits(List<PackagingUnit> puIDs, string reason)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unlocks the packaging units. Packaging units can be used in setups again.
        /// </summary>
        /// <param name="puIDs">The packaging unit IDs.</param>
        /// <returns>Returns a response containing operation count and, optionaly, a list of error messages.</returns>
        public PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnlockPackagingUnits, puIDs, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnlockPackagingUnits(List<PackagingUnit> puIDs)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Get the proxy to service state between the all 3 applicaitons.
        /// </summary>
        /// <returns>The proxy to service state between the all 3 applicaitons.</returns>
        public ConnectionStateDetails GetConnectionStateDetails()
        {
            // The public overload never forces the adapter to refresh its core state; only
            // internal callers can ask for that.
            return GetConnectionStateDetails(false);
        }

        /// <summary>
        /// Reports state changes on four links: proxy to core, proxy to adapter service, adapter to
        /// application, and adapter to core. Each change is reported only on the call that first
        /// sees it, by comparing against the last known state held in the CurrentState* fields.
        /// </summary>
        internal ConnectionStateDetails GetConnectionStateDetails(bool forceUpdateCoreConnectionState)
        {
            ConnectionStateDetails result = new ConnectionStateDetails();
            // The whole check runs under one lock, so concurrent callers cannot both see the same
            // transition and report it twice, or interleave their updates of the CurrentState*
            // fields.
            lock (_connectionCheckLock)
            {
                CheckConnectionStateResponse cyretixServiceOfSCServiceConnectionStateResponse = null;
                // Without a configured core computer name the proxy-to-core link is not probed at
                // all, so CurrentStateProxyToCore keeps its previous value (null if never set) and
                // is still copied into the result at the end.
                if (!String.IsNullOrEmpty(OIBCoreComputerName))
                {
                    bool? curProxyToCoreStateResult;
                    try
                    {
                        // Set before the call so that a call that returns normally counts as
                        // connected. The catch block overwrites it with false, so after the try
                        // block the nullable always has a value.
                        curProxyToCoreStateResult = true;
                        // This service operation calls into Core remoting service: 
                        // If it does not throw, the proxy is still connected to core.
                        // If it throws, the proxy is no longer connected to core.
                        EndpointCache.DoReliableCallFactory(SCIdent, GetSubscriptionManager().GetServiceUtcTime,
                            new UtcTimeRequest(), GetSubscriptionManagerFactory());
                        // Only a known previous false state logs a reconnect. On the first probe
                        // (null) nothing is logged.
                        if (CurrentStateProxyToCore.HasValue)
                        {
                            if (!CurrentStateProxyToCore.Value)
                            {
                                Logger.DoLog(Logger.LogLevel.Info, "SetupCenter (" + EndpointAddress + ") could connect to OIB Core " + _oibCoreComputerName + " again.");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only a known previous true state logs the failure, so a link that stays
                        // down does not log an exception on every poll.
                        if (CurrentStateProxyToCore.HasValue)
                        {
                            if (CurrentStateProxyToCore.Value)
                            {
                                Logger.DoLog(Logger.LogLevel.Info, String.Format("SetupCenter ({0}) could not connect to OIB Core {1}, got exception: {2}", EndpointAddress, _oibCoreComputerName, ex));
                            }
                        }
                        curProxyToCoreStateResult = false;
                    }

                    // Disconnected is reported when the previous state was unknown or true. So a
                    // first probe that fails reports a disconnect, while a first probe that
                    // succeeds reports no change.
                    if (!curProxyToCoreStateResult.Value)
                    {
                        // connection was lost?
                        if (!CurrentStateProxyToCore.HasValue || CurrentStateProxyToCore.Value)
                        {
                            result.StateChangeProxyToCore = ConnectionStateChange.Disconnected;
                            result.StateChangeProxyToCoreDetectedUTC = DateTime.UtcNow;
                        }
                    }
                    else
                    {
                        // connection regained?
                        if (CurrentStateProxyToCore.HasValue)
                        {
                            if (!CurrentStateProxyToCore.Value)
                            {
                                result.StateChangeProxyToCore = ConnectionStateChange.Connected;
                                result.StateChangeProxyToCoreDetectedUTC = DateTime.UtcNow;
                            }
                        }
                    }

                    // Stored only after the comparisons above, which must read the previous value;
                    // moving this earlier would hide every transition.
                    CurrentStateProxyToCore = curProxyToCoreStateResult;
                }

                #region Check connection proxy to the service
                try
                {
                    var proxy = GetProxy();
                    // The flag is forwarded to the service. The adapter's own view of its
                    // application and core links comes back in this response and feeds the two
                    // later sections.
                    cyretixServiceOfSCServiceConnectionStateResponse = EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckConnectionState, new CheckConnectionStateRequest { ForceUpdateCoreConnectionState = forceUpdateCoreConnectionState }, _factory);
                    // Cached from every successful check; a failed call leaves the last known
                    // process id in place.
                    _scAdapterProcessId = cyretixServiceOfSCServiceConnectionStateResponse.SetupCenterAdapterProcessId;
                    // These two stay null when the call throws, which makes the application and
                    // core sections below skip entirely and keep their previous states.
                    result.CurrentlyConnectedServiceToApplication = cyretixServiceOfSCServiceConnectionStateResponse.IsAdapterConnectedToSC;
                    result.CurrentlyConnectedServiceToCore = cyretixServiceOfSCServiceConnectionStateResponse.IsAdapterConnectedToCore;
                    // Reaching this line means the call returned, so the proxy-to-adapter link
                    // counts as up. Any exception, including one thrown by the reads above, marks
                    // it down in the catch.
                    result.CurrentlyConnectedProxyToService = true;
                    if (CurrentStateProxyToService.HasValue)
                    {
                        if (!CurrentStateProxyToService.Value)
                        {
                            Logger.DoLog(Logger.LogLevel.Info, "SetupCenter GetProxy(" + EndpointAddress + ") is now connected to Adapter again.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (CurrentStateProxyToService.HasValue)
                    {
                        if (CurrentStateProxyToService.Value)
                        {
                            Logger.DoLog(Logger.LogLevel.Info, String.Format("SetupCenter GetProxy({0}) could not connect to adapter, got exception: {1}", EndpointAddress, ex));
                        }
                    }
                    result.CurrentlyConnectedProxyToService = false;
                }
                // Set on both the success and failure paths, so .Value cannot throw here.
                if (!result.CurrentlyConnectedProxyToService.Value)
                {
                    // connection was lost?
                    if (!CurrentStateProxyToService.HasValue || CurrentStateProxyToService.Value)
                    {
                        result.StateChangeProxyToService = ConnectionStateChange.Disconnected;
                        result.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                else
                {
                    // connection regained?
                    if (CurrentStateProxyToService.HasValue)
                    {
                        if (!CurrentStateProxyToService.Value)
                        {
                            result.StateChangeProxyToService = ConnectionStateChange.Connected;
                            result.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                        }
                    }
                }
                // Updated only after the comparisons, because they read the previous state.
                CurrentStateProxyToService = result.CurrentlyConnectedProxyToService;
                #endregion

                #region Check connection application to service
                // Without a value from the adapter the stored application state is left as it was,
                // so a later reply is compared against the last real answer rather than an
                // unknown.
                if (result.CurrentlyConnectedServiceToApplication.HasValue)
                {
                    if (!result.CurrentlyConnectedServiceToApplication.Value)
                    {
                        // connection was lost?
                        if (!CurrentStateServiceToApplication.HasValue || CurrentStateServiceToApplication.Value)
                        {
                            result.StateChangeServiceToApplication = ConnectionStateChange.Disconnected;
                            // The detection time comes from the adapter, not from this clock,
                            // because the adapter saw the change. The response is always non-null
                            // when the nullable has a value, since both are set by the same
                            // successful call.
                            if (cyretixServiceOfSCServiceConnectionStateResponse != null)
                            {
                                result.StateChangeServiceToApplicationDetectedUTC =
                                    cyretixServiceOfSCServiceConnectionStateResponse.AdapterToSCStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        // connection regained?
                        if(CurrentStateServiceToApplication.HasValue)
                        {
                            if (!CurrentStateServiceToApplication.Value)
                            {
                                result.StateChangeServiceToApplication = ConnectionStateChange.Connected;
                                if (cyretixServiceOfSCServiceConnectionStateResponse != null)
                                {
                                    result.StateChangeServiceToApplicationDetectedUTC =
                                        cyretixServiceOfSCServiceConnectionStateResponse.AdapterToSCStateChangeDetected;
                                }
                            }
                        }
                    }
                    // Assigned only inside the HasValue branch, so an unreachable adapter never
                    // turns a known state into null.
                    CurrentStateServiceToApplication = result.CurrentlyConnectedServiceToApplication;
                }
                #endregion

                #region Check connection service to Core
                // Same pattern as the application section, using the adapter-to-core state and the
                // adapter's own detection time.
                if (result.CurrentlyConnectedServiceToCore.HasValue)
                {
                    if (!result.CurrentlyConnectedServiceToCore.Value)
                    {
                        //connection was lost?
                        if (!CurrentStateServiceToCore.HasValue || CurrentStateServiceToCore.Value)
                        {
                            result.StateChangeServiceToCore = ConnectionStateChange.Disconnected;
                            if (cyretixServiceOfSCServiceConnectionStateResponse != null)
                            {
                                result.StateChangeServiceToCoreDetectedUTC = cyretixServiceOfSCServiceConnectionStateResponse.AdapterToCoreStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        // connection regained?
                        if (CurrentStateServiceToCore.HasValue)
                        {
                            if (!CurrentStateServiceToCore.Value)
                            {
                                result.StateChangeServiceToCore = ConnectionStateChange.Connected;
                                if (cyretixServiceOfSCServiceConnectionStateResponse != null)
                                {
                                    result.StateChangeServiceToCoreDetectedUTC = cyretixServiceOfSCServiceConnectionStateResponse.AdapterToCoreStateChangeDetected;
                                }
                            }
                        }
                    }
                    CurrentStateServiceToCore = result.CurrentlyConnectedServiceToCore;
                }
                #endregion
                // Reports the stored proxy-to-core state. Without a core computer name this may be
                // a value from an earlier call or null.
                result.CurrentlyConnectedProxyToCore = CurrentStateProxyToCore;
            }
            return result;
        }

        #endregion Public
        #endregion Public ISiplaceSetupCenter
        
        #endregion NonServiceCode

        /// <summary>
        /// Get the active setup and recipe per machine.
        /// </summary>
        /// <param name="machineIds">List of machine IDs from which to get the information.</param>
        /// <returns>Returns a response containing a collection of SetupRecipe consisting of machine name, setup name, and recipe name.
        /// Optionaly, a list of error messages is provided.</returns>
        public GetActiveSetupAndRecipeResponse GetActiveSetupAndRecipe(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveSetupAndRecipe, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetActiveSetupAndRecipe(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Thresholds which decide whether a component level is considered LOW (deprecated since SC 8.1).
        /// </summary>
        /// <param name="machineIds">List of machine IDs from which to get the information.</param>
        /// <returns>Returns a response of a collection of SetupStackComponentLevel containing machine machine name, setup name, component type, and component level indication.</returns>
        [Obsolete("Please use the GetConfiguration() method for SetupCenter >= 8.1")]
        public GetComponentLevelIndicatorThresholdsResponse GetComponentLevelIndicatorThresholds(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetComponentLevelIndicatorThresholds, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetComponentLevelIndicatorThresholds(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Get the printer consumable types which are printed on tape.
        /// </summary>
        /// <param name="machineIds">List of machine IDs from which to get the information.</param>
        /// <returns>Returns a response of a collection of SetupPrinterConsumable containing  machine machine name, setup name, consumable type, and unprinted indicator.</returns>
        public GetPrinterConsumablesResponse GetPrinterConsumables(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPrinterConsumables, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPrinterConsumables(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Deprecated. Use Setup Login State from the Message Subscription Service instead (CommonData.State.SetupLogin).
        /// Get the printer device state (processing, waiting, replacing).
        /// </summary>
        /// <param name="machineIds">List of machine IDs from which to get the information.</param>
        /// <returns>Returns a response containing a list of MachinePrinterState.</returns>
        [Obsolete]
        public GetPrinterDeviceStateResponse GetPrinterDeviceState(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPrinterDeviceState, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPrinterDeviceState(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unverifies a stack material in a printer.
        /// </summary>
        /// <param name="request">Request containing machine id and printer tape identifier as list.</param>
        /// <returns>Returns a response.</returns>
        public UnverifyPrinterMaterialResponse UnverifyPrinterMaterial(UnverifyPrinterMaterialRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnverifyPrinterMaterial, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnverifyPrinterMaterial(UnverifyPrinterMaterialRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unverifies a tool in a printer.
        /// </summary>
        /// <param name="request">Request containing machine id and tool identifier as list.</param>
        /// <returns>Returns a response.</returns>
        public UnverifyPrinterToolResponse UnverifyPrinterTool(UnverifyPrinterToolRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnverifyPrinterTool, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnverifyPrinterTool(UnverifyPrinterToolRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the verfication status of printer materials.
        /// </summary>
        /// <param name="request">Request containing machine id and printer tape identifier as list.</param>
        /// <returns>Returns a response.</returns>
        public GetVerficationStatusResponse GetVerficationStatus(GetVerficationStatusRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetVerficationStatus, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetVerficationStatus(GetVerficationStatusRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the information on printer tools of the printer.
        /// </summary>
        /// <param name="request">Request containing machine id.</param>
        /// <returns>Returns a response.</returns>
        public GetPrinterCapabilitiesResponse GetPrinterCapabilities(GetPrinterCapabilitiesRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPrinterCapabilities, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPrinterCapabilities(GetPrinterCapabilitiesRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Locks a feeder.
        /// </summary>
        /// <param name="request">Request containing machine id and feeder position.</param>
        /// <returns>Returns a response.</returns>
        public LockOnlineFeedersResponse LockOnlineFeeders(LockOnlineFeedersRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.LockOnlineFeeders, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in LockOnlineFeeders(LockOnlineFeedersRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
