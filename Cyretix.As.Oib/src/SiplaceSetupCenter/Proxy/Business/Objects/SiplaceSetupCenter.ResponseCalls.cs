/*
 * Forwards requests on the setup-center business object to a service proxy. All public methods
 * except GetConnectionStateDetails follow the same path. Each opens a named logging context scope,
 * calls CheckDisposed and obtains a proxy with GetProxy. It then hands the proxy operation, its
 * arguments, the shared _instanceId and _factory to an EndpointCache helper, returning that
 * helper's result where there is one. Exceptions raised inside the try block are logged at error
 * level and rethrown unchanged. Array-based methods copy their input into a list and turn the
 * result back into an array, while list- and request-based methods pass their arguments straight
 * through.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;

    using ISiplaceSetupCenter =
        Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces.ISiplaceSetupCenter;
    #endregion

    /// <summary>
    /// Implementation of ISiplaceSetupCenter.
    /// </summary>
    public partial class SiplaceSetupCenter : ISiplaceSetupCenter
    {
        #region Public Methods and Operators

        /// <summary>
        /// Fires the instant feeder placed events.
        /// </summary>
        /// <param name="verificationType">Type of the verification</param>
        public void FireInstantFeederPlacedEvents(Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types.VerificationType verificationType)
        {
            // The scope object is created before anything else and disposed when the using block
            // exits. It therefore surrounds the disposal check, the remote call and the error
            // logging, and it is released even when the exception is rethrown.
            using (new Log4NetRuntimeContextScope("FireInstantFeederPlacedEvents"))
            {
                // CheckDisposed sits before the try, so an exception it raises leaves the method
                // without the error log entry written in the catch below. Every other method here
                // that calls it keeps the same placement.
                CheckDisposed();
                try
                {
                    // GetProxy is called on every invocation, inside the try. A failure to obtain
                    // a proxy is therefore logged and rethrown exactly like a failed service call.
                    var proxy = GetProxy();
                    // The void variant of the helper is used because this operation returns
                    // nothing. The proxy operation is handed an int, so the enum is cast to its
                    // underlying numeric value: a member defined as 1 is sent as 1. The cast does
                    // not check that the value is a defined member, so an out-of-range enum value
                    // is forwarded as is.
                    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.FireInstantFeederPlacedEvents, (int) verificationType, _factory);
                }
                catch (Exception ex)
                {
                    // The exception object is attached to the error entry, so the stack trace is
                    // logged alongside the fixed message text.
                    Logger.DoLog("Exception in FireInstantFeederPlacedEvents(VerificationType verificationType)  ", Logger.LogLevel.Error, ex);
                    // A bare throw rethrows the same exception with its original stack trace. The
                    // wrapper adds logging but never changes what the caller catches or swallows a
                    // failure.
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the location of package units.
        /// </summary>
        /// <param name="packagingUnits">List of package units</param>
        /// <returns>List of components location</returns>
        public ComponentLocationResult[] GetPackagingUnitLocation(PackagingUnit[] packagingUnits)
        {
            using (new Log4NetRuntimeContextScope("GetPackagingUnitLocation"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The caller's array is copied into a new List, which is what the proxy
                    // operation is handed. A null array makes the List constructor throw
                    // ArgumentNullException inside the try, so that failure is logged and rethrown
                    // too. The returned collection is converted back into an array, and that
                    // conversion also runs inside the try.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPackagingUnitLocation, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetPackagingUnitLocation(List<PackagingUnit> packagingUnits)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Updates a single package unit.
        /// </summary>
        /// <param name="packagingUnits">List of package units.</param>
        /// <returns>List of package results</returns>
        public PackagingUnitResult[] UpdateSinglePackagingUnit(PackagingUnit[] packagingUnits)
        {
            using (new Log4NetRuntimeContextScope("UpdateSinglePackagingUnit"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Despite the singular in its name, the method accepts an array and sends all
                    // of its elements in one call. It uses the same list copy and array conversion
                    // as GetPackagingUnitLocation.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UpdateSinglePackagingUnit, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in UpdateSinglePackagingUnit(List<PackagingUnit> packagingUnits)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// ObsoleteAttribute with only a message produces a compiler warning, not an error. Callers
        /// therefore still build and the method still performs the remote call.
        /// </summary>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy. Use it only for test purposes.")]
        /// <summary>
        /// Updates a List of packageUnitReferences
        /// </summary>
        /// <param name="packagingUnitLocations">List of package units ref</param>
        /// <returns>Package result</returns>
        public PackagingUnitLocationResponse SetPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)
        {
            using (new Log4NetRuntimeContextScope("SetPackagingUnits"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Unlike the array-based methods, the caller's list is passed to the helper
                    // directly rather than copied. This method makes no null check of its own, and
                    // the response object is returned without conversion.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetPackagingUnits, packagingUnitLocations, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SetPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        /// <summary>
        /// Refills all packagings units
        /// </summary>
        /// <param name="packagingUnitLocations">LIst of packaging units ref</param>
        /// <returns>Packaging result</returns>
        public PackagingUnitLocationResponse RefillPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)
        {
            using (new Log4NetRuntimeContextScope("RefillPackagingUnits"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // This has the same shape as SetPackagingUnits: the list goes through
                    // unchanged and the helper's response is returned as received.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.RefillPackagingUnits, packagingUnitLocations, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in RefillPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        /// <summary>
        /// Tear downs all componentes locations
        /// </summary>
        /// <param name="componentLocations">List of components location</param>
        /// <returns>Component response</returns>
        public ComponentLocationResponse TearDownComponentLocations(List<ComponentLocation> componentLocations)
        {
            using (new Log4NetRuntimeContextScope("TearDownComponentLocations"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // This is a one-argument helper form: the component location list is the only
                    // operation argument alongside the instance id and factory.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.TearDownComponentLocations, componentLocations, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in TearDownComponentLocations(List<ComponentLocation> componentLocations)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposesDeactivate.")]
        /// <summary>
        /// Activates the given list of component locations / tapes
        /// </summary>
        /// <param name="componentLocations">List of components location</param>
        /// <returns>Component response</returns>
        public ComponentLocationResponse ActivateComponentLocations(List<ComponentLocation> componentLocations)
        {
            using (new Log4NetRuntimeContextScope("ActivateComponentLocations"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // It mirrors TearDownComponentLocations exactly, differing only in the proxy
                    // operation handed to the helper.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ActivateComponentLocations, componentLocations, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in ActivateComponentLocations(List<ComponentLocation> componentLocations)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        /// <summary>
        /// Deactivates the given list of component locations / tapes
        /// </summary>
        /// <param name="componentLocations">List of components location</param>
        /// <param name="reason">Reason</param>
        /// <returns>Component response</returns>
        public ComponentLocationResponse DeactivateComponentLocations(List<ComponentLocation> componentLocations, string reason)
        {
            using (new Log4NetRuntimeContextScope("DeactivateComponentLocations"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Two operation arguments, the list and the reason string, are passed, so a
                    // two-argument form of the helper is used. The reason is forwarded as given
                    // and this method does not check it for null or empty text.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.DeactivateComponentLocations, componentLocations, reason, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in DeactivateComponentLocations(List<ComponentLocation> componentLocations, string reason)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Locks the given list of package units / reel references
        /// </summary>
        /// <param name="puIDs">List of package</param>
        /// <param name="reason">Reason</param>
        /// <returns>Package response</returns>
        public PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason)
        {
            using (new Log4NetRuntimeContextScope("LockPackagingUnits"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Unlike the component-location methods above, this one is not marked
                    // obsolete. Like DeactivateComponentLocations, it sends a list plus a reason
                    // string through the two-argument helper form.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.LockPackagingUnits, puIDs, reason, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in LockPackagingUnits(List<PackagingUnit> puIDs, string reason)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Unlocks the given list of package units / reel references
        /// </summary>
        /// <param name="puIDs">List of package</param>
        /// <returns>Package response</returns>
        public PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs)
        {
            using (new Log4NetRuntimeContextScope("UnlockPackagingUnits"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // It takes no reason, so the one-argument helper form is used, in contrast to
                    // LockPackagingUnits.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnlockPackagingUnits, puIDs, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in UnlockPackagingUnits(List<PackagingUnit> puIDs)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the connection state details
        /// </summary>
        /// <returns>Connection state</returns>
        public ConnectionStateDetails GetConnectionStateDetails()
        {
            using (new Log4NetRuntimeContextScope("GetConnectionStateDetails"))
            {
                // This only forwards to the overload that takes a flag, passing false. This method
                // itself calls neither CheckDisposed nor GetProxy and has no try/catch. Disposal
                // checks and error logging for this path therefore depend on that overload.
                return GetConnectionStateDetails(false);
            }
        }

        /// <summary>
        /// Gets the active setups and recipe
        /// </summary>
        /// <param name="machineIds">Machine id</param>
        /// <returns>Active setup and recipe</returns>
        public GetActiveSetupAndRecipeResponse GetActiveSetupAndRecipe(List<string> machineIds)
        {
            using (new Log4NetRuntimeContextScope("GetActiveSetupAndRecipe"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The machine id list is handed on unchanged. This method and the threshold
                    // and printer queries that follow share the same one-argument pattern.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveSetupAndRecipe, machineIds, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetActiveSetupAndRecipe(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the component level indicator thresholds
        /// </summary>
        /// <param name="machineIds">Machine id</param>
        /// <returns>Component level indicator</returns>
        [Obsolete("Please use the GetConfiguration() method for SetupCenter >= 8.1")]
        public GetComponentLevelIndicatorThresholdsResponse GetComponentLevelIndicatorThresholds(List<string> machineIds)
        {
            using (new Log4NetRuntimeContextScope("GetComponentLevelIndicatorThresholds"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The call is still made in full despite the obsolete marking; the attribute
                    // on this method only warns callers at compile time.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetComponentLevelIndicatorThresholds, machineIds, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetComponentLevelIndicatorThresholds(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the printer consumables
        /// </summary>
        /// <param name="machineIds">Machine id</param>
        /// <returns>Printer consumables</returns>
        public GetPrinterConsumablesResponse GetPrinterConsumables(List<string> machineIds)
        {
            using (new Log4NetRuntimeContextScope("GetPrinterConsumables"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // This is the same pass-through as GetActiveSetupAndRecipe, with the machine
                    // id list forwarded and the response returned as received.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPrinterConsumables, machineIds, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetPrinterConsumables(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the printer device state
        /// </summary>
        /// <param name="machineIds">Machine id</param>
        /// <returns>Printer device state</returns>
        [Obsolete]
        public GetPrinterDeviceStateResponse GetPrinterDeviceState(List<string> machineIds)
        {
            using (new Log4NetRuntimeContextScope("GetPrinterDeviceState"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The bare Obsolete attribute above carries no message, so callers get a
                    // generic compiler warning while the remote call still runs as usual.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPrinterDeviceState, machineIds, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetPrinterDeviceState(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Un-verifies printer material
        /// </summary>
        /// <param name="request">Printer material request</param>
        /// <returns>Un-verifies printer material response</returns>
        public UnverifyPrinterMaterialResponse UnverifyPrinterMaterial(UnverifyPrinterMaterialRequest request)
        {
            using (new Log4NetRuntimeContextScope("UnverifyPrinterMaterial"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Request objects are passed as a single argument and the response is returned
                    // as received, with no copying or conversion in this method.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnverifyPrinterMaterial, request, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in UnverifyPrinterMaterial(UnverifyPrinterMaterialRequest request)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Un-verifies the printer tool.
        /// </summary>
        /// <param name="request">Printer tool request.</param>
        public UnverifyPrinterToolResponse UnverifyPrinterTool(UnverifyPrinterToolRequest request)
        {
            using (new Log4NetRuntimeContextScope("UnverifyPrinterTool"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // It follows the same request-in, response-out pattern as
                    // UnverifyPrinterMaterial, using a different proxy operation.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnverifyPrinterTool, request, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in UnverifyPrinterTool(UnverifyPrinterToolRequest request)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }


        /// <summary>
        /// Gets the verfication status
        /// </summary>
        /// <param name="request">Verification request</param>
        /// <returns>Verification response</returns>
        public GetVerficationStatusResponse GetVerficationStatus(GetVerficationStatusRequest request)
        {
            using (new Log4NetRuntimeContextScope("GetVerficationStatus"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The spelling of the operation and its request and response types matches the
                    // proxy member handed to the helper.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetVerficationStatus, request, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetVerficationStatus(GetVerficationStatusRequest request)  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the printer capabilities.
        /// </summary>
        /// <param name="request">Printer capabilities request.</param>
        /// <returns>A new printer capabilities response.</returns>
        public GetPrinterCapabilitiesResponse GetPrinterCapabilities(GetPrinterCapabilitiesRequest request)
        {
            using (new Log4NetRuntimeContextScope("GetPrinterCapabilities"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // A failure here is logged and rethrown by the catch below, as in the other
                    // request-based methods, so no empty or default response is returned on
                    // failure.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPrinterCapabilities, request, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetPrinterCapabilities(GetPrinterCapabilitiesRequest request)  ", Logger.LogLevel.Error, ex);
                    // The message names the method and its parameter, which is the only way the
                    // log entry identifies which operation failed, since the exception itself is
                    // passed through untouched.
                    throw;
                }
            }
        }

        #endregion

    }
}
