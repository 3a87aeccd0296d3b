using System;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using schemas.xmlsoap.org.ws._2004._08.eventing;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    /// <summary>
    ///     Proxy to SiplaceSetupCenter
    /// </summary>
    public partial class SiplaceSetupCenter : Interfaces.ISiplaceSetupCenter, IConfigure, IDisposable
    {
        #region Public Methods

        /// <summary>
        /// <para>Locks the online feeders at a specific station.</para>
        /// <para>Availability: &quot;SiCFG IoT V6.0&quot;</para>
        /// </summary>
        /// <param name="request">LockOnlineFeedersRequest</param>
        /// <returns>LockOnlineFeedersResponse</returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public LockOnlineFeedersResponse LockOnlineFeeders(LockOnlineFeedersRequest request)
        {
            // The logging scope opens before the disposed check, so everything logged during this
            // call, including a rejected call on a disposed instance, carries the operation name.
            // The using block closes the scope on every exit path, including when an exception is
            // rethrown.
            using (new Log4NetRuntimeContextScope("LockOnlineFeeders"))
            {
                // This check sits outside the try block, so an exception it raises reaches the
                // caller without passing through the catch below and is not logged as a failed
                // LockOnlineFeeders call.
                CheckDisposed();

                try
                {
                    // The proxy is fetched inside the try block, so a failure while obtaining it
                    // is logged and rethrown the same way a failed service call is.
                    var service = GetProxy();
                    // The service operation is passed as a method group rather than invoked here.
                    // DoReliableCallFactory receives it together with this instance's id and
                    // channel factory and decides how and when to call it. Its result is returned
                    // unchanged.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.LockOnlineFeeders,
                        request, _factory);
                }
                catch (Exception e)
                {
                    // Every exception type is logged at error level, whether it is a fault from
                    // the service or a local failure.
                    Logger.DoLog("Exception in LockOnlineFeeders(LockOnlineFeedersRequest request)  ",
                        Logger.LogLevel.Error, e);

                    // A bare throw keeps the original exception and its stack trace, so callers
                    // see the same exception type that DoReliableCallFactory raised.
                    throw;
                }
            }
        }

        /// <summary>
        /// <para>Unlocks the locked feeders at a specific station.</para>
        /// <para>Availability: &quot;SiCFG IoT V6.0&quot;</para>
        /// </summary>
        /// <param name="request">UnlockOnlineFeedersRequest</param>
        /// <returns>UnlockOnlineFeedersResponse</returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public UnlockOnlineFeedersResponse UnlockOnlineFeeders(UnlockOnlineFeedersRequest request)
        {
            // The scope is opened before the disposed check so that all log output from this call
            // carries the operation name. It is closed on every exit path.
            using (new Log4NetRuntimeContextScope("UnlockOnlineFeeders"))
            {
                // This check is outside the try block, so a call on a disposed instance is not
                // logged here.
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The operation is handed over as a delegate with this instance's id and
                    // factory, and the response is returned unchanged.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.UnlockOnlineFeeders,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in UnlockOnlineFeeders(UnlockOnlineFeedersRequest request)  ",
                        Logger.LogLevel.Error, e);

                    // The exception is rethrown with its stack trace after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        /// <para>Returns the position of the next or last mounted component for a specified package unit, or the position of a package unit that has been mounted then rejected.</para>
        /// <para>Availability: &quot;SiSetup 6.7&quot;</para>
        /// </summary>
        /// <param name="request">GetPackagingUnitMountLocationRequest</param>
        /// <returns>GetPackagingUnitMountLocationResponse</returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public GetPackagingUnitMountLocationResponse GetPackagingUnitMountLocation(
            GetPackagingUnitMountLocationRequest request)
        {
            // This wrapper follows the same pattern as LockOnlineFeeders: scope, disposed check,
            // proxy, delegated call, log and rethrow.
            using (new Log4NetRuntimeContextScope("GetPackagingUnitMountLocation"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The service method is passed uninvoked so that DoReliableCallFactory can
                    // perform the call.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.GetPackagingUnitMountLocation,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in GetPackagingUnitMountLocation(GetPackagingUnitMountLocationRequest request)  ",
                        Logger.LogLevel.Error, e);

                    // Callers receive the original exception after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        /// <para>Changes the state of individual thresholds at a specified station.</para>
        /// <para>Availability: &quot;SiSetup 6.7&quot;</para>
        /// </summary>
        /// <param name="request">SetThresholdActivationRequest</param>
        /// <returns>SetThresholdActivationResponse</returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public SetThresholdActivationResponse SetThresholdActivation(SetThresholdActivationRequest request)
        {
            // This wrapper follows the same pattern: scope, disposed check outside the try block,
            // then the delegated call.
            using (new Log4NetRuntimeContextScope("SetThresholdActivation"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response from the delegated call is returned as is.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.SetThresholdActivation,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in SetThresholdActivation(SetThresholdActivationRequest request)  ",
                        Logger.LogLevel.Error, e);

                    throw;
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Gets the current location (barcode) of the given stock container.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     GetStockLocationRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public GetStockLocationResponse GetStockLocation(GetStockLocationRequest request)
        {
            // The scope name matches the method name, so log entries can be matched to this
            // operation.
            using (new Log4NetRuntimeContextScope("GetStockLocation"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The call is delegated with this instance's id and factory, in the same way
                    // as the other operations.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.GetStockLocation, request,
                        _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in GetStockLocation(GetStockLocationRequest request)  ",
                                         Logger.LogLevel.Error, e);
                    // The exception is rethrown unchanged after it has been logged at error level.
                    throw;
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Gets the locations (barcodes) of all package units that are mounted in the given on
        ///         line feeders.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     GetPackagingUnitLocationsOnFeedersRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public GetPackagingUnitLocationsOnFeedersResponse GetPackagingUnitLocationsOnFeeders(
            GetPackagingUnitLocationsOnFeedersRequest request)
        {
            // This wrapper follows the same pattern as the other operations, under its own scope
            // name.
            using (new Log4NetRuntimeContextScope("GetPackagingUnitLocationsOnFeeders"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response is returned unchanged from the delegated call.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.GetPackagingUnitLocationsOnFeeders,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in GetPackagingUnitLocationsOnFeeders(GetPackagingUnitLocationsOnFeedersRequest request)  ",
                                         Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Gets the locations (barcodes) of all package units these are contained in the given
        ///         cartridges.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     GetPackagingUnitLocationsInCartridgesRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public GetPackagingUnitLocationsInCartridgesResponse GetPackagingUnitLocationsInCartridges(
            GetPackagingUnitLocationsInCartridgesRequest request)
        {
            // This wrapper follows the same pattern as the other operations, under its own scope
            // name.
            using (new Log4NetRuntimeContextScope("GetPackagingUnitLocationsInCartridges"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response is returned unchanged from the delegated call.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.GetPackagingUnitLocationsInCartridges,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in GetPackagingUnitLocationsInCartridges(GetPackagingUnitLocationsInCartridgesRequest request)  ",
                                         Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Gets the locations (barcodes) of all package units contained in the given cassettes
        ///         or in off line cassette feeders.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     GetPackagingUnitLocationsInCassettesRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public GetPackagingUnitLocationsInCassettesResponse GetPackagingUnitLocationsInCassettes(
            GetPackagingUnitLocationsInCassettesRequest request)
        {
            // This wrapper follows the same pattern as the other operations, under its own scope
            // name.
            using (new Log4NetRuntimeContextScope("GetPackagingUnitLocationsInCassettes"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response is returned unchanged from the delegated call.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.GetPackagingUnitLocationsInCassettes,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in GetPackagingUnitLocationsInCassettes(GetPackagingUnitLocationsInCassettesRequest request)  ",
                                         Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Gets the locations (barcodes) of all package units contained in program carrier
        ///         tables located in the feeding table assistant or in off line program carrier tables.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     GetPackagingUnitLocationsInTrayCarriersRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public GetPackagingUnitLocationsInTrayCarriersResponse GetPackagingUnitLocationsInTrayCarriers(
            GetPackagingUnitLocationsInTrayCarriersRequest request)
        {
            // This wrapper follows the same pattern as the other operations, under its own scope
            // name.
            using (new Log4NetRuntimeContextScope("GetPackagingUnitLocationsInTrayCarriers"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response is returned unchanged from the delegated call.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.GetPackagingUnitLocationsInTrayCarriers,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in GetPackagingUnitLocationsInTrayCarriers(GetPackagingUnitLocationsInTrayCarriersRequest request)  ",
                                         Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Checks whether the given machine is ready for any of the changeover tables move-into
        ///         actions.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     IsMachineReadyForMoveInChangeoverTablesRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public IsMachineReadyForMoveInChangeoverTablesResponse IsMachineReadyForMoveInChangeoverTables(
            IsMachineReadyForMoveInChangeoverTablesRequest request)
        {
            // This wrapper follows the same pattern as the other operations, under its own scope
            // name.
            using (new Log4NetRuntimeContextScope("IsMachineReadyForMoveInChangeoverTables"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response is returned unchanged from the delegated call.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.IsMachineReadyForMoveInChangeoverTables,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in IsMachineReadyForMoveInChangeoverTables(IsMachineReadyForMoveInChangeoverTablesRequest request)  ",
                                         Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Checks whether the given machine is ready for any of the changeover tables move-out
        ///         actions.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     IsMachineReadyForMoveOutChangeoverTablesRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public IsMachineReadyForMoveOutChangeoverTablesResponse IsMachineReadyForMoveOutChangeoverTables(
            IsMachineReadyForMoveOutChangeoverTablesRequest request)
        {
            // This wrapper follows the same pattern as the other operations, under its own scope
            // name.
            using (new Log4NetRuntimeContextScope("IsMachineReadyForMoveOutChangeoverTables"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response is returned unchanged from the delegated call.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.IsMachineReadyForMoveOutChangeoverTables,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in IsMachineReadyForMoveOutChangeoverTables(IsMachineReadyForMoveOutChangeoverTablesRequest request)  ",
                                         Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Registers the contents of a changeover table at a specific station. If no changeover
        ///         table is provided as a parameter, a new changeover table is created and registered
        ///         at the station.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     RegisterChangeoverTableRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public RegisterChangeoverTableResponse RegisterChangeoverTable(
            RegisterChangeoverTableRequest request)
        {
            // This wrapper follows the same pattern as the other operations. The request is
            // forwarded without any local check for whether a changeover table is present.
            using (new Log4NetRuntimeContextScope("RegisterChangeoverTable"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // Whether a new table is created is left to the service, and the response is
                    // returned as is.
                    return EndpointCache.DoReliableCallFactory(_instanceId, service.RegisterChangeoverTable,
                        request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in RegisterChangeoverTable(RegisterChangeoverTableRequest request)  ",
                        Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Moves a registered changeover table into a station location (e.g. a feeding table
        ///         assistant) and puts package units in the table per the load configuration.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     MoveChangeoverTableIntoStationLocationRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public MoveChangeoverTableIntoStationLocationResponse MoveChangeoverTableIntoStationLocation(
            MoveChangeoverTableIntoStationLocationRequest request)
        {
            // This wrapper follows the same pattern as the other operations, under its own scope
            // name.
            using (new Log4NetRuntimeContextScope("MoveChangeoverTableIntoStationLocation"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response is returned unchanged from the delegated call.
                    return EndpointCache.DoReliableCallFactory(_instanceId,
                        service.MoveChangeoverTableIntoStationLocation, request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in MoveChangeoverTableIntoStationLocation(MoveChangeoverTableIntoStationLocationRequest request)  ",
                        Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }
        /// <summary>
        ///     <para>
        ///         Moves a registered changeover table out of a station location (e.g. a feeding table
        ///         assistant) and removes all package units from the table.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     MoveChangeoverTableOutOfStationLocationRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public MoveChangeoverTableOutOfStationLocationResponse MoveChangeoverTableOutOfStationLocation(
            MoveChangeoverTableOutOfStationLocationRequest request)
        {
            // This wrapper follows the same pattern as the other operations, under its own scope
            // name.
            using (new Log4NetRuntimeContextScope("MoveChangeoverTableOutOfStationLocation"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response is returned unchanged from the delegated call.
                    return EndpointCache.DoReliableCallFactory(_instanceId,
                        service.MoveChangeoverTableOutOfStationLocation, request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in MoveChangeoverTableOutOfStationLocation(MoveChangeoverTableOutOfStationLocationRequest request)  ",
                        Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }
        /// <summary>
        ///     <para>
        ///         Gets the changeover tables of the active setup which are currently in the given changeover
        ///         table locations.
        ///     </para>
        ///     <para>
        ///         Availability: "SiCFG IoT V6.0"
        ///     </para>
        /// </summary>
        /// <param name="request">
        ///     GetChangeOverTablesOfActiveSetupRequest
        /// </param>
        /// <returns>
        ///     this
        /// </returns>
        /// <exception cref="FaultException{BaseFault}">Any exception</exception>
        public GetChangeOverTablesOfActiveSetupResponse GetChangeOverTablesOfActiveSetup(
            GetChangeOverTablesOfActiveSetupRequest request)
        {
            // This wrapper follows the same pattern as the other operations, under its own scope
            // name.
            using (new Log4NetRuntimeContextScope("GetChangeOverTablesOfActiveSetup"))
            {
                CheckDisposed();

                try
                {
                    var service = GetProxy();
                    // The response is returned unchanged from the delegated call.
                    return EndpointCache.DoReliableCallFactory(_instanceId,
                        service.GetChangeOverTablesOfActiveSetup, request, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Exception in GetChangeOverTablesOfActiveSetup(GetChangeOverTablesOfActiveSetupRequest request)  ",
                        Logger.LogLevel.Error, e);
                    // The original exception propagates to the caller after it has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        ///     Returns a human readable string containing internal state and other data
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // The builder is created outside the try block, so whatever was appended before a
            // failure is still returned.
            var stringBuilder = new StringBuilder();

            // ToString must not throw, because it can be called from logging or a debugger. Any
            // failure while reading state stops the summary early and returns a partial string.
            try
            {
                // Each field is written as "Name: value, " in a fixed order. The last entry has no
                // trailing separator.
                stringBuilder.AppendFormatSafe("AdapterEndpoint: {0}, ", EndpointAddress);
                // This value is read from a field rather than a property.
                stringBuilder.AppendFormatSafe("AdapterProcessId: {0}, ", _scAdapterProcessId);
                stringBuilder.AppendFormatSafe("OIBCoreComputerName: {0}, ", OIBCoreComputerName);
                stringBuilder.AppendFormatSafe("SubscriptionTimeout: {0}, ", SubscriptionTimeout);
                // The null-conditional operator avoids a NullReferenceException when there is no
                // subscription yet. A null value is passed to the format call in that case.
                stringBuilder.AppendFormatSafe("SubscriptionId: {0}, ", SubscriptionId?.Value);
                stringBuilder.AppendFormatSafe("CallbackAddress: {0}, ", CallbackAddress);
                stringBuilder.AppendFormatSafe("OIBCorePort: {0}, ", OIBCorePort);
                stringBuilder.AppendFormatSafe("UseCoreTcpEndpoint: {0}, ", UseCoreTcpEndpoint);
                stringBuilder.AppendFormatSafe("UseSecureCoreEndpoints: {0}, ", UseSecureCoreEndpoints);
                stringBuilder.AppendFormatSafe("CurrentStateProxyToService: {0}, ", CurrentStateProxyToService);
                stringBuilder.AppendFormatSafe("CurrentStateServiceToApplication: {0}, ", CurrentStateServiceToApplication);
                stringBuilder.AppendFormatSafe("CurrentStateServiceToCore: {0}, ", CurrentStateServiceToCore);
                // This entry has no trailing comma because it closes the summary.
                stringBuilder.AppendFormatSafe("CurrentStateProxyToService: {0}", CurrentStateProxyToService);
            }
            catch (Exception)
            {
                // Ignore problems here completely
            }

            // On success this returns the full summary. After a failure it returns only the
            // entries appended so far, and it can be empty if the first entry failed.
            return stringBuilder.ToString();
        }

        /// <summary>
        ///     Release all resources. You can call it more than once without doing harm.
        /// </summary>
        public void Dispose()
        {
            // The Dispose call runs inside its own logging scope so that its log output is
            // labelled "Dispose".
            using (new Log4NetRuntimeContextScope("Dispose"))
            {
                // The value true marks an explicit Dispose call rather than finalization. The
                // summary states that repeated calls do no harm.
                Dispose(true);
            }
        }

        #endregion
    }
}
