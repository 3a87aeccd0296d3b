#region
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Configuration = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.Configuration;
#endregion

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    public partial class SiplaceSetupCenter : ISiplaceSetupCenter, IConfigure, IDisposable
    {
        #region ISiplaceSetupCenter Implementation

        /// <summary>
        ///     Checks if the adapter has a valid license.
        /// </summary>
        /// <returns></returns>
        public bool HasAdapterLicense()
        {
            // The runtime context scope is disposed when the using block ends, including after a
            // return or a rethrow. Log entries written inside the block therefore carry the method
            // name. Every method in this class opens one.
            using (new Log4NetRuntimeContextScope("HasAdapterLicense"))
            {
                // CheckDisposed sits inside the try here, so a disposed instance answers false
                // instead of throwing. This differs from IsConnected, where a disposed instance
                // throws.
                try
                {
                    CheckDisposed();
                    // The proxy is fetched again on each call and not held in a field. This lets
                    // every operation pick up the current proxy after the instance was
                    // reconfigured or the previous channel failed.
                    var proxy = GetProxy();

                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.HasAdapterLicense, _factory);
                }
                catch
                {
                    // Every failure is swallowed and reported as "no licence": a disposal check, a
                    // proxy or retry failure, or a failure inside the service. Nothing is logged,
                    // so callers cannot tell a missing licence from an unreachable service.
                    return false;
                }
            }
        }

        /// <summary>
        ///     Checks if the adapter is connected to a running Siplace Setup Center module instance.
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            using (new Log4NetRuntimeContextScope("IsConnected"))
            {
                // CheckDisposed runs before the try, so any exception it raises reaches the
                // caller. Only failures from GetProxy or the reliable call are turned into false.
                CheckDisposed();

                try
                {
                    var proxy = GetProxy();
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.IsConnected, _factory);
                }
                catch
                {
                    // Connection failures are reported as "not connected" and are not logged.
                    // Unlike the data operations below, this method never rethrows what the proxy
                    // or retry call raises.
                    return false;
                }
            }
        }

        /// <summary>
        ///     Get a reduced actual setup by machine ID. The reduced actual setup only contains locks.
        /// </summary>
        public MachineSetup GetReducedActualSetup(string machineId)
        {
            using (new Log4NetRuntimeContextScope("GetReducedActualSetup"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The instance id and factory are passed on every call so that the reliable
                    // call can resolve or rebuild the endpoint for this instance. The proxy method
                    // is handed over as a delegate rather than invoked directly, so the call can
                    // be retried.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetReducedActualSetup, machineId, _factory);
                }
                catch (Exception ex)
                {
                    // The bare throw rethrows the original exception with its stack trace intact.
                    // Only the error log entry is added on the way out. All data operations in
                    // this class follow this log-and-rethrow pattern.
                    Logger.DoLog("Exception in GetReducedActualSetup  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Get reduced actual setups by machine IDs. The reduced actual setup only contains locks.
        /// </summary>
        public Dictionary<string, MachineSetup> GetReducedActualSetups(List<string> machineIds)
        {
            using (new Log4NetRuntimeContextScope("GetReducedActualSetups"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The machine id list is forwarded as given, without copying or null checking.
                    // The returned dictionary is handed to the caller unchanged.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetReducedActualSetups, machineIds, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetReducedActualSetups  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Get actual setups by machine IDs (complete actual setup for the selected machines)
        /// </summary>
        public Dictionary<string, MachineSetup> GetActualSetups(List<string> machineIds)
        {
            using (new Log4NetRuntimeContextScope("GetActualSetups"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Unlike the reduced variant, this returns the complete actual setup for each
                    // requested machine. Results are keyed by machine id in the returned
                    // dictionary.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActualSetups, machineIds, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetActualSetups  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Determines offline setup compatibility of a predefined offline setup to the available components.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetOfflineSetupResponse GetOfflineSetup(GetOfflineSetupRequest request)
        {
            using (new Log4NetRuntimeContextScope("GetOfflineSetup"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The request object is forwarded untouched, and the response is returned as
                    // the service produced it.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetOfflineSetup, request, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetOfflineSetup  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Packaging units are based on real components in the real world, for example reels, bulk trays, matrix trays,
        ///     needles etc. Each packaging unit must have a unique ID, this unique ID must also be of a unique type.
        ///     For example you may NOT add a component with ID 'A' and also add a bulk tray with ID 'A' to the system -
        ///     the IDs have to be unique for all packaging units of all types. If a packaging unit already exists in the
        ///     system, its value is used and the parameter value is ignored. Please refer PackagingUnitDataSource for a more
        ///     detailed informationn regarding valid ID ranges.
        ///     For more information about packaging units, please refer to the notes or the documentation of the SIPLACE Setup
        ///     Module.
        /// </summary>
        /// <param name="packagingUnits">Packaging units to be created.</param>
        /// <returns>An array PackagingUnitResult which holds (if available) information about a created packaging unit.</returns>
        public PackagingUnitResult[] Create(PackagingUnit[] packagingUnits)
        {
            using (new Log4NetRuntimeContextScope("Create"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The array is copied into a List because the proxy operation takes a List. A
                    // null array makes the List constructor throw ArgumentNullException inside the
                    // try, so it is logged here and rethrown. A null result from the call would
                    // fail at ToArray in the same way.
                    return
                        EndpointCache.DoReliableCallFactory(_instanceId, proxy.Create, new List<PackagingUnit>(packagingUnits), _factory).
                            ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Create  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Sets the SIPLACE Setup Center module's message level (how many messages will be created).
        /// </summary>
        /// <param name="messageLevel">Level determines the amount of messages that are created.</param>
        public void SetMessageLevel(int messageLevel)
        {
            using (new Log4NetRuntimeContextScope("SetMessageLevel"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The level is forwarded without range checking. Any validation of the value
                    // is left to the service.
                    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.SetMessageLevel, messageLevel, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SetMessageLevel  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Retrieves the name of the SiplaceSetupCenter<br />
        /// </summary>
        /// <returns>the name of the SiplaceSetupCenter</returns>
        public string GetDatabaseName()
        {
            using (new Log4NetRuntimeContextScope("GetDatabaseName"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // This goes to the service on every call. Unlike GetConfiguration, the result
                    // is not stored in a field.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetDatabaseName, _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetDatabaseName  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Deprecated. Marks the setups in the actual setup as set (not used in the current setup at the moment).
        ///     This also means, that all positions on reels that are coming first (based to NumberOfUsedComponents) are marked as
        ///     set
        ///     (analog for bulk, tray and so forth).
        /// </summary>
        /// <param name="packagingUnitLocations">Locations of the packaging units.</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Set(PackagingUnitLocation[] packagingUnitLocations)
        {
            using (new Log4NetRuntimeContextScope("Set"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Set, Refill, TearDown, Activate, Deactivate, Lock and Unlock return nothing.
                    // A failure shows up only as an exception, logged and then rethrown to the
                    // caller.
                    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Set, new List<PackagingUnitLocation>(packagingUnitLocations), _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Set  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
       
        /// <summary>
        ///     Deprecated. Marks the setups in the actual setup as refilled (not used in the current setup at the moment).
        ///     This also means, that all positions on reels that are coming first (based to NumberOfUsedComponents) are marked as
        ///     refilled
        ///     (analog for bulk, tray and so forth).
        /// </summary>
        /// <param name="packagingUnitLocations">Locations of the packaging units.</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Refill(PackagingUnitLocation[] packagingUnitLocations)
        {
            using (new Log4NetRuntimeContextScope("Refill"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Refill, new List<PackagingUnitLocation>(packagingUnitLocations), _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Refill  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Deprecated. Reverts the actual setup to the specified current setup. All changes since this current setup was
        ///     activated are lost.
        /// </summary>
        /// <param name="strSetup">Setup.</param>
        /// <param name="componentLocations">Component locations.</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void TearDown(string strSetup, ComponentLocation[] componentLocations)
        {
            using (new Log4NetRuntimeContextScope("TearDown"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The string passes through unchanged. Only the location array is wrapped in a
                    // List, which throws ArgumentNullException here when it is null.
                    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.TearDown, strSetup, new List<ComponentLocation>(componentLocations), _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in TearDown  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Deprecated. Reverts the actual setup to the specified packaging locations. All changes since this current setup was
        ///     activated are lost. You should prefer single set of methods that will replace this method but return more useful
        ///     information (see SetLocations() and SetState() for example)
        /// </summary>
        /// <param name="request">Teardown specification for  multiple packaging unit types</param>
        /// <returns></returns>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public PackagingUnitResponse TearDownPackaginUnits(TearDownPackaginUnitsRequest request)
        {
            using (new Log4NetRuntimeContextScope("TearDownPackaginUnits"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.TearDownPackaginUnits, request, _factory);
                }
                catch (Exception ex)
                {
                    // The log text says "TearDown", not "TearDownPackaginUnits", so entries from
                    // this method and from TearDown share one message. Only the runtime context
                    // scope name tells them apart.
                    Logger.DoLog("Exception in TearDown  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Update Packaging Units. Use this to either update attributes of an existing packaging unit or to create new
        ///     packaging units on demand.
        ///     It will create new packaging units if the ID of the given packaging unit is not already used. If a packaging unit
        ///     with the given ID is already present, only the attributes of the packaging unit will be updated - all attributes
        ///     that are available in the given packaging unit are used, unavailable attributes of the existing packaging unit
        ///     remain unchanged.
        /// </summary>
        /// <param name="packagingUnits">Packaging units that are to be updated / created.</param>
        /// <returns>Results of the update operation for each packaging unit.</returns>
        public PackagingUnitResult[] Update(PackagingUnit[] packagingUnits)
        {
            using (new Log4NetRuntimeContextScope("Update"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Same conversion as in Create: array to List for the call, and the returned
                    // list back to an array. A null argument or a null result is logged and
                    // rethrown rather than mapped to an empty array.
                    return
                        EndpointCache.DoReliableCallFactory(_instanceId, proxy.Update, new List<PackagingUnit>(packagingUnits), _factory).
                            ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Update  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Get information about packaging units. This operation returns detailed information about each packaging unit that
        ///     was given in the list of IDs as passed in.
        /// </summary>
        /// <param name="packagingUnits">List of packaging units as previously supplied to Update()</param>
        /// <returns>List of PackagingUnitResults which contain current information about the packaging unit or an error code.</returns>
        public PackagingUnitResult[] Get(PackagingUnit[] packagingUnits)
        {
            using (new Log4NetRuntimeContextScope("Get"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Get, Update, Create and Delete all wrap the array in a new List before the
                    // call. An empty array is passed through as an empty list and is not
                    // short-circuited here.
                    return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Get, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Get  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Delete given packaging units. This operation deletes all packaging units and also removes packaging units from
        ///     offline setups.
        /// </summary>
        /// <param name="packagingUnits">List of packaging units.</param>
        /// <returns>
        ///     List of PackagingUnitResults which contain data about the packaging unit and also the result code, so that
        ///     caller can clearly decide, which packaging units had been deleted.
        /// </returns>
        public PackagingUnitResult[] Delete(PackagingUnit[] packagingUnits)
        {
            using (new Log4NetRuntimeContextScope("Delete"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Per-unit success or failure is carried in each PackagingUnitResult. Only a
                    // failure of the call as a whole reaches the catch below.
                    return
                        EndpointCache.DoReliableCallFactory(_instanceId, proxy.Delete, new List<PackagingUnit>(packagingUnits), _factory).
                            ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Delete  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Deprecated. Activates the components in the system (sets activation state to true).
        /// </summary>
        /// <param name="componentLocations">Location components.</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Activate(ComponentLocation[] componentLocations)
        {
            using (new Log4NetRuntimeContextScope("Activate"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Activate, new List<ComponentLocation>(componentLocations), _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Activate  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Deprecated. Deactivates the components in the systems (sets activation state to false).
        /// </summary>
        /// <param name="componentLocations">Locations of the components.</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Deactivate(ComponentLocation[] componentLocations, string reason)
        {
            using (new Log4NetRuntimeContextScope("Deactivate"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The reason string is forwarded as given. No null or empty check is made on
                    // this side.
                    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Deactivate, new List<ComponentLocation>(componentLocations), reason,
                                                            _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Deactivate  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Locks the given packaging units. Packaging units are locked using a lock count, that means that multiple locks can
        ///     be active on a single packaging unit at the same time. Lock multiply if you need it. The adapter tracks each lock
        ///     that was set, with detail on the specific packaging unit. All currently active locks can be queried individually
        ///     by GetReducedActualSetup.
        /// </summary>
        /// <param name="puIDs">Packaging units that should be locked. Note: all packaging units must be of the same type!</param>
        /// <param name="reason">Reason to be displayed.</param>
        [Obsolete("Please use the new method PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        public void Lock(PackagingUnit[] puIDs, string reason)
        {
            using (new Log4NetRuntimeContextScope("Lock"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Both the units and the reason are forwarded in one call. The lock counting
                    // described above belongs to the service and is not tracked in this class.
                    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Lock, new List<PackagingUnit>(puIDs), reason,
                                                            _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Lock  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Releases a single lock from the packaging unit. Each call will decrement the lock count by one, until the lock
        ///     count is zero. At this point the packaging unit will be unlocked. If a packaging unit is not locked, no action is
        ///     taken.
        /// </summary>
        /// <param name="puIDs">Packaging units that should be unlocked.</param>
        [Obsolete("Please use the new method PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        public void Unlock(PackagingUnit[] puIDs)
        {
            using (new Log4NetRuntimeContextScope("Unlock"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // Each call asks for one release per unit. Calling it twice for the same units
                    // requests two decrements.
                    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Unlock, new List<PackagingUnit>(puIDs), _factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in Unlock  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion ISiplaceSetupCenter Implementation

        #region IConfigure Implementation

        /// <summary>
        ///     Gets the parameter configuration of the OIB adapter.
        /// </summary>
        /// <returns>the parameter configuration</returns>
        public Configuration GetConfiguration()
        {
            // This fetches the configuration from the service and also remembers it in the
            // instance, replacing whatever was stored before.
            using (new Log4NetRuntimeContextScope("GetConfiguration"))
            {
                CheckDisposed();
                try
                {
                    var proxy = GetProxy();
                    // The field is overwritten only after the reliable call returns. If the call
                    // throws, the previously stored configuration stays as it was.
                    _configuration = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetConfiguration, _factory);
                    return _configuration;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in GetConfiguration  ", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion
    }
}
