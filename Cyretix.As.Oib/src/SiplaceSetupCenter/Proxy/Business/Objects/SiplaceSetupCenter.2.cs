/*
 * Forwards each setup-center operation to a remote service contract through a shared call helper,
 * and adapts the public array-based signatures to the list-based ones the contract operations
 * take. Every method follows the same path. CheckDisposed guards the instance, GetProxy supplies
 * the contract proxy, and EndpointCache.DoReliableCallFactory or DoReliableCallVoidFactory runs
 * the operation with _instanceId and _factory. Input arrays are copied into new lists before the
 * call, and list replies are turned back into arrays after it. Any exception from the proxy step
 * onward is logged at Error level and rethrown unchanged. GetConfiguration also keeps its reply in
 * the shared _configuration field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    ///<summary>
    /// SiplaceSetupCenter proxy class.
    ///</summary>
    public partial class SiplaceSetupCenter : Interfaces.ISiplaceSetupCenter, Interfaces.IConfigure, IDisposable
    {
        /// <summary>
        /// Takes the caller's list of machine ids and passes it on without copying. The returned
        /// dictionary comes straight from the helper, so its keys and entries are whatever the
        /// service sends back.
        /// </summary>
        public Dictionary<string, MachineSetup> GetActualSetups(System.Collections.Generic.List<string> machineIds)
        {
            // This runs before the try block, so anything CheckDisposed throws reaches the caller
            // without going through this method's logging catch.
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                // The method group proxy.GetActualSetups is handed to the helper rather than
                // invoked here, so the helper controls when, and with which argument, the
                // operation actually runs.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActualSetups, machineIds, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetActualSetups  ", Logger.LogLevel.Error, ex);
                // A bare throw keeps the original stack trace. The log line is written first, so
                // the failure is recorded here even when the caller handles the exception.
                throw;
            }

        }

        /// <summary>
        /// Passes the request object through unchanged and returns the contract's response type
        /// directly, so no array or list conversion is needed.
        /// </summary>
        public GetOfflineSetupResponse GetOfflineSetup(GetOfflineSetupRequest request)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetOfflineSetup, request, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetOfflineSetup  ", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        public PackagingUnitResult[] Create(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                // new List<T>(array) throws ArgumentNullException for a null array. This runs
                // inside the try, so that error is logged as a Create failure and rethrown. An
                // empty array becomes an empty list and is still sent.
                List<PackagingUnit> packagingUnitsList = new List<PackagingUnit>(packagingUnits);
                // The list reply is converted to an array to fit the public signature. A null
                // reply would fail at ToArray and take the same log-and-rethrow path.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Create, packagingUnitsList, _factory).ToArray(); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Create  ", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        public void SetMessageLevel(int messageLevel)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                // The void variant of the helper returns nothing, so success shows only as the
                // absence of an exception. messageLevel is passed through unchecked, and any range
                // rule is left to the service.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.SetMessageLevel, messageLevel, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SetMessageLevel  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        public string GetDatabaseName()
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                // Uses the helper overload that takes only the operation and the factory, matching
                // a contract operation with no parameters.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetDatabaseName, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetDatabaseName  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        /// This function is not supported anymore because it does not fit the CYRETIX integration strategy. 
        /// Use it only for test purposes.
        /// </summary>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Set(PackagingUnitLocation[] packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<PackagingUnitLocation> packagingUnitLocationsList = new List<PackagingUnitLocation>(packagingUnitLocations);
                // Same conversion as in Create: a null array fails while building the list, before
                // any remote call, and is logged as a Set failure.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Set, packagingUnitLocationsList, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Set  ", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        ///<summary>
        /// This function is not supported anymore because it does not fit the CYRETIX integration strategy. 
        /// Use it only for test purposes.
        /// </summary>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Refill(PackagingUnitLocation[] packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                // Copies the array so the helper receives the List<PackagingUnitLocation> the
                // contract operation expects. A null array throws here, before the proxy is used.
                List<PackagingUnitLocation> packagingUnitLocationsList = new List<PackagingUnitLocation>(packagingUnitLocations);
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Refill, packagingUnitLocationsList, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Refill  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        /// This function is not supported anymore because it does not fit the CYRETIX integration strategy. 
        /// Use it only for test purposes.
        /// </summary>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void TearDown(string strSetup, ComponentLocation[] componentLocations)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<ComponentLocation> componentLocationsList = new List<ComponentLocation>(componentLocations);
                // strSetup and the copied list are passed as two separate inputs, in the contract
                // operation's parameter order. strSetup itself is not checked for null or empty
                // here.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.TearDown, strSetup, componentLocationsList, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in TearDown  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        /// This function is not supported anymore because it does not fit the CYRETIX integration strategy. 
        /// Use it only for test purposes.
        /// </summary>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public PackagingUnitResponse TearDownPackaginUnits(TearDownPackaginUnitsRequest request)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                // The request is passed as is, with no copy, and the response type comes straight
                // from the contract operation.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.TearDownPackaginUnits, request, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in TearDown  ", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        public PackagingUnitResult[] Update(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<PackagingUnit> packagingUnitsList = new List<PackagingUnit>(packagingUnits);
                // For example, three packaging units in give a list of three. Whatever list the
                // service returns becomes the result array, and its length is set by the service,
                // not checked against the input here.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Update, packagingUnitsList, _factory).ToArray(); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Update  ", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        public PackagingUnitResult[] Get(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<PackagingUnit> packagingUnitsList = new List<PackagingUnit>(packagingUnits);
                // Same array-to-list-to-array round trip as Update, but routed to the Get
                // operation. The result array holds one PackagingUnitResult per entry the service
                // returns.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Get, packagingUnitsList, _factory).ToArray(); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Get  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public PackagingUnitResult[] Delete(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<PackagingUnit> packagingUnitsList = new List<PackagingUnit>(packagingUnits);
                // Same round trip again, routed to Delete. An empty input array still reaches the
                // service as an empty list and yields whatever array it sends back.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Delete, packagingUnitsList, _factory).ToArray(); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Delete  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        /// This function is not supported anymore because it does not fit the CYRETIX integration strategy. 
        /// Use it only for test purposes.
        /// </summary>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Activate(ComponentLocation[] componentLocations)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<ComponentLocation> componentLocationsList = new List<ComponentLocation>(componentLocations);
                // The copied list is the only input. With the void helper, the caller gets no
                // per-location outcome, only an exception on failure.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Activate, componentLocationsList, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Activate  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        /// This function is not supported anymore because it does not fit the CYRETIX integration strategy. 
        /// Use it only for test purposes.
        /// </summary>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Deactivate(ComponentLocation[] componentLocations, string reason)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<ComponentLocation> componentLocationsList = new List<ComponentLocation>(componentLocations);
                // The reason goes after the list, matching the contract operation's parameter
                // order. It is sent as given, with no null or empty check here.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Deactivate, componentLocationsList, reason, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Deactivate  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Please use the new method PackagingUnitResponse LockPackagingUnits(List&lt;PackagingUnit&gt; puIDs, string reason) instead.
        /// It returns a detailed result for each PackagingUnit that  as passed in.
        /// </summary>
        [Obsolete("Please use the new method PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        public void Lock(PackagingUnit[] puIDs, string reason)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<PackagingUnit> puIDsList = new List<PackagingUnit>(puIDs);
                // The reason string is forwarded unchanged after the copied list. Because this
                // uses the void helper, the caller learns nothing about which units were affected.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Lock, puIDsList, reason, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Lock  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Please use the new method PackagingUnitResponse UnlockPackagingUnits(List&lt;PackagingUnit&gt; puIDs) instead.
        /// It returns a detailed result for each PackagingUnit that  as passed in.
        /// </summary>
        [Obsolete("Please use the new method PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        public void Unlock(PackagingUnit[] puIDs)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<PackagingUnit> puIDsList = new List<PackagingUnit>(puIDs);
                // Unlock takes only the copied list and returns nothing, so a partial outcome on
                // the service side cannot be seen from this return value.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Unlock, puIDsList, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Unlock  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public Configuration GetConfiguration()
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();

                // The reply is stored in _configuration before it is returned, so the field holds
                // the latest successful read. If the call throws, the assignment never happens and
                // the previously stored value stays in place.
                _configuration = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetConfiguration, _factory); // SIPLACE PCS

                return _configuration;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetConfiguration  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #region [SIPLACE PCS]

        public void FireInstantFeederPlacedEvents(Cyretix.As.OIB.SiplaceSetupCenter.Proxy.Business.Types.VerificationType verificationType)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                // The enum is cast to int because the contract operation takes an integer. The
                // numeric value of each VerificationType member is what reaches the service, so
                // renumbering the enum changes the request that is sent.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.FireInstantFeederPlacedEvents, (int)verificationType, _factory); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in FireInstantFeederPlacedEvents(VerificationType verificationType)  ", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        #endregion

        #region [SIPLACE PCS SMDPRODFULL-395]
        /// <summary>
        /// The input and result element types differ: packaging units go in, and
        /// ComponentLocationResult entries come back out.
        /// </summary>
        public ComponentLocationResult[] GetPackagingUnitLocation(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<PackagingUnit> packagingUnitsList = new List<PackagingUnit>(packagingUnits);
                // The returned list of ComponentLocationResult is turned into an array. A null
                // array argument fails while building the list and is logged under this method's
                // name.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPackagingUnitLocation, packagingUnitsList, _factory).ToArray(); // SIPLACE PCS
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPackagingUnitLocation(List<PackagingUnit> packagingUnits)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region [SIPLACE PCS SMDPRODFULL-430]
        public PackagingUnitResult[] UpdateSinglePackagingUnit(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                List<PackagingUnit> packagingUnitsList = new List<PackagingUnit>(packagingUnits);
                // This follows the same shape as Update but is routed to the
                // UpdateSinglePackagingUnit operation. The input array may still hold several
                // units, and nothing here limits it to one.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UpdateSinglePackagingUnit, packagingUnitsList, _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UpdateSinglePackagingUnit(List<PackagingUnit> packagingUnits)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        ///<summary>
        /// This function is not supported anymore because it does not fit the CYRETIX integration strategy.
        /// Use it only for test purposes.
        /// </summary>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy. Use it only for test purposes.")]
        public PackagingUnitLocationResponse SetPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                // The caller's list goes to the helper without a copy, unlike the array-taking
                // methods, and a null list is not rejected by this method before the call.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetPackagingUnits, packagingUnitLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SetPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }

        }
        #endregion


    }
}
