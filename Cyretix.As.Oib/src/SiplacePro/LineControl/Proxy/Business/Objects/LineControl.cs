/*
 * Exposes the line control service to client code as a plain object. Each constructor builds WCF
 * channel factories for the public ILineControl contract and the ILineControlInternal contract,
 * probes the service by reading DatabaseId, and then starts a timer-driven liveness check. Nearly
 * every operation follows one path: CheckDisposed, then GetProxy to obtain or reuse the cached
 * channel in _proxy, then EndpointCache.DoReliableCallFactory (or its Void, Out and Getter
 * siblings) with _instanceId and _factory; any exception is logged and rethrown unchanged. Methods
 * taking int OIDs widen them and forward to their _OID_Long counterparts. Several download calls
 * pass the returned MaxOIDInfo to CheckOidRange, which throws NotSupportedException after the
 * service has already acted. ProductVersion, DatabaseId and the adapter time zone are cached per
 * instance, and Dispose makes later CheckDisposed-guarded calls fail with ObjectDisposedException.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.UserManagement.Base.DataContracts;
    using Cyretix.As.Oib.UserManagement.ClientServices;
    using Cyretix.As.Oib.UserManagement.ClientServices.Services;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Parameters;
    using Cyretix.As.Oib.Common.Utilities;
    using Contracts;
    using Contracts.Data;
    using Contracts.Faults;
    using Interfaces;
    using Contracts.Service;
    using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
    using Cyretix.As.Oib.Common.Security;

    /// <summary>
    /// Defines the business object for LineControl.
    /// </summary>
    public partial class LineControl
    {
        /// <summary>
        /// Prefix joined with a per-process counter to form _instanceId, so the first instance
        /// created in a process is "LineControlProxy1", the second "LineControlProxy2", and so on.
        /// </summary>
        private const string LCIdent = "LineControlProxy";
        /// <summary>
        /// Shared by all instances and changed only through Interlocked.Increment, so constructors
        /// running on different threads still get distinct ids; it is never decremented, so ids are
        /// not reused after Dispose.
        /// </summary>
        private static int s_currentInstanceId;
        /// <summary>
        /// Passed as the first argument to every EndpointCache call, tying each call to this
        /// instance; set once in the constructor and read-only afterwards.
        /// </summary>
        private readonly string _instanceId;
        /// <summary>
        /// Factory for the public contract: GetProxy builds channels from it, EndpointCache
        /// receives it on every call, ToString and EndpointAddress report its address, and both
        /// Configure overloads replace it.
        /// </summary>
        private System.ServiceModel.ChannelFactory<ILineControl> _factory;
        /// <summary>
        /// Factory for the internal contract, read by GetProxyLCInternal; the constructor taking an
        /// endpoint configuration name never assigns it, and Configure(string) leaves it as it was.
        /// </summary>
        private System.ServiceModel.ChannelFactory<ILineControlInternal> _factoryInternal;
        /// <summary>
        /// Cached channel handed out by GetProxy through EndpointHelper.GetProxyToService by ref;
        /// Configure, Dispose and the ActionNotSupportedException path of InternalCallCheckAlive
        /// close it and set it to null, so the next call starts from a fresh channel.
        /// </summary>
        private ILineControl _proxy;
        /// <summary>
        /// Cached channel for the internal contract, filled by GetProxyLCInternal in the same
        /// by-ref way as _proxy.
        /// </summary>
        private ILineControlInternal _proxyInternal;
        /// <summary>
        /// Filled by the ProductVersion getter on the first read that returns a non-empty value;
        /// ToString reports the stored value without contacting the service.
        /// </summary>
        private string _productVersion;
        /// <summary>
        /// Captured by the field initializer on the constructing thread. When it is non-null and
        /// MarshalEventsToSessionCreatorThread is true, ServiceUnreachable and ServiceReconnect
        /// handlers run through SynchronizationContext.Send, which blocks the raising thread (often
        /// the timer thread) until the handler has finished on that context's thread.
        /// </summary>
        readonly System.Threading.SynchronizationContext _sync = System.Threading.SynchronizationContext.Current;
        /// <summary>
        /// Drives the periodic liveness check; StartCheckAliveTimer sets its interval from
        /// EndpointHelper.CheckAliveFrequency, and Dispose and the finalizer detach its Elapsed
        /// handler.
        /// </summary>
        readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        /// <summary>
        /// Serializes InternalCallCheckAlive, so the timer thread and explicit CheckAlive or
        /// IsServiceAlive calls cannot update _serviceProcessId, _proxy and ServiceAlive at the
        /// same time.
        /// </summary>
        readonly object _connectionCheckLock = new object();
        /// <summary>
        /// Parsed lazily from the string the service returns for GetAdapterTimeZone the first time
        /// ToLocalProxyTime or ToUtcTime runs, then reused for every later conversion.
        /// </summary>
        private System.TimeZoneInfo _adapterTimeZone = null;
        /// <summary>
        /// Filled only by the DatabaseId getter; the constructor's probe does not store its result
        /// here, so the first DatabaseId read still calls the service.
        /// </summary>
        private string _dataBaseId = null;
        /// <summary>
        /// Set as the first step of Dispose; CheckDisposed and the timer's Elapsed handler test it
        /// before doing any work.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Cleared when the service answers CheckAlive with ActionNotSupportedException. From then
        /// on CheckAlive returns -1 without a call, and the flag is also passed by ref to
        /// ExecuteTimerMethodSafeEnable in the timer handler.
        /// </summary>
        private bool _checkAliveImplemented = true;
        /// <summary>
        /// Stays -1 until CheckAlive first returns. Each check overwrites it, and
        /// InternalCallCheckAlive logs a change from a stored value other than -1: a stored 4120
        /// followed by 5088 is logged as a service restart.
        /// </summary>
        private int _serviceProcessId = -1;

        /// <summary>
        /// Q: MarshalEventsToSessionCreatorThread? 
        /// A: Default true if the proxy is created in a thread which has a SynchronizationContext != null. This context is ususally set if messages can be pumped in Windows Forms and WPF apps.
        /// This you can set to false, if you want e.g. to update the UI from the Report Events. But update the UI from event notifications is 
        /// not a good behavior anyway.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// Default constructor: obtains both factories from ProxyEndpointHelper, the internal one
        /// being requested with "*", null and "Internal". It then attaches the CredentialManager
        /// user management behavior to both factories before any channel is created from them.
        /// </summary>
        public LineControl()
        {
            // Interlocked keeps the suffix unique even when several instances are constructed
            // concurrently.
            _instanceId = LCIdent + System.Threading.Interlocked.Increment(ref s_currentInstanceId).ToString();
            _factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>();
            _factoryInternal = ProxyEndpointHelper.GetChannelFactory<ILineControlInternal>("*", null, "Internal");
            // Behaviors have to be in place before the first channel is built from a factory,
            // which is why this runs ahead of the DatabaseId probe below.
            CredentialManager.AddUMEndpointBehaviorToFactory(_factory);
            CredentialManager.AddUMEndpointBehaviorToFactory(_factoryInternal);

            // The DatabaseId read serves as a connectivity and licence probe, and its value is
            // discarded. A SiplaceProLineControlFault with ErrorCode 100100 becomes a
            // LicenseException that aborts construction. Any other failure is only logged, so the
            // object can still be created while the service is down.
            try
            {
                // Check if it is the Premium or Express version of LC by getting the DatabaseId
                this.InternalGetDatabaseId();
            }
            catch (System.ServiceModel.FaultException<SiplaceProLineControlFault> ex)
            {
                // Fault details are logged before the error code is inspected, so a licence fault
                // is recorded even though it leaves as a different exception type.
                Logger.DoLog(Logger.LogLevel.Error, "LineControl(): Got Exception: " + ex);

                // The LicenseException carries this instance and the fault's ExtendedMessage.
                // Because it propagates out of the constructor, StartCheckAliveTimer is never
                // reached and the caller receives no object.
                if (ex.Detail.ErrorCode == 100100) throw new System.ComponentModel.LicenseException(this.GetType(), this, ex.Detail.ExtendedMessage);
            }
            catch (Exception ex)
            {
                // Covers communication and configuration errors, including
                // ConfigurationErrorsException from GetProxy; construction continues, and the
                // check-alive timer keeps probing afterwards.
                Logger.DoLog(Logger.LogLevel.Error, "LineControl(): Got Exception: " + ex);
            }
            finally
            {
                // Runs even when a LicenseException is leaving the constructor. ToString only
                // reads fields and catches its own errors, so building the message makes no
                // service call.
                Logger.DoLog(Logger.LogLevel.Info, $"LineControl() constructor finished: {this}");
            }

            // Must stay last: it sets ServiceAlive to true, hooks the Elapsed handler and calls
            // that handler once directly. Any ServiceUnreachable raised by that first check finds
            // no subscriber, because the caller cannot have attached one yet.
            StartCheckAliveTimer();
        }

        /// <summary>
        /// Builds only the public factory from the named endpoint configuration; unlike the
        /// parameterless constructor, it neither creates _factoryInternal nor adds the
        /// CredentialManager behavior.
        /// </summary>
        public LineControl(string endpointConfigurationName)
        {
            _instanceId = LCIdent + System.Threading.Interlocked.Increment(ref s_currentInstanceId).ToString();
            _factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>(endpointConfigurationName);

            // Same probe as in the parameterless constructor: only ErrorCode 100100 aborts
            // construction, and every other failure is logged and swallowed.
            try
            {
                // Check if it is the Premium or Express version of LC by getting the DatabaseId
                this.InternalGetDatabaseId();
            }
            catch (System.ServiceModel.FaultException<SiplaceProLineControlFault> ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "LineControl({0}): Got Exception: " + ex, endpointConfigurationName);

                if (ex.Detail.ErrorCode == 100100) throw new System.ComponentModel.LicenseException(this.GetType(), this, ex.Detail.ExtendedMessage);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "LineControl({0}): Got Exception: " + ex, endpointConfigurationName);
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, $"LineControl(endpointConfigurationName={endpointConfigurationName}) constructor finished: {this}");
            }

            // The timer starts only after the probe has finished or failed, just as in the
            // parameterless constructor.
            StartCheckAliveTimer();
        }

        /// <summary>
        /// Builds both factories from an explicit address. With a binding, the internal endpoint is
        /// the public URI with "/Internal" appended and shares the same binding object. Without
        /// one, the address strings go to ProxyEndpointHelper with null as the first argument. No
        /// CredentialManager behavior is attached in this overload.
        /// </summary>
        public LineControl(System.ServiceModel.EndpointAddress endpointAddress, System.ServiceModel.Channels.Binding binding)
        {
            _instanceId = LCIdent + System.Threading.Interlocked.Increment(ref s_currentInstanceId).ToString();
            // A non-null binding takes the explicit address-plus-binding path; a null binding lets
            // ProxyEndpointHelper resolve the factory from the address text alone.
            if (binding != null)
            {
                // Applied to the caller's binding object before either factory is created, so both
                // factories are built on the same adjusted binding.
                EndpointHelper.SetDefaultBindingParameters(binding);
                _factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>(endpointAddress, binding);
                // Example: a public address ending in /LineControl yields an internal one ending
                // in /LineControl/Internal; when Uri is null, the concatenated string is just
                // "/Internal".
                System.ServiceModel.EndpointAddress endpointAddressInternal = new System.ServiceModel.EndpointAddress(endpointAddress.Uri?.ToString() + "/Internal");
                _factoryInternal = ProxyEndpointHelper.GetChannelFactory<ILineControlInternal>(endpointAddressInternal, binding);
            }
            else
            {
                // The address text goes in the second parameter position of GetChannelFactory,
                // with null in the first; the next line does the same for the internal contract
                // with the "/Internal" suffix.
                _factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>(null, endpointAddress.ToString());
                _factoryInternal = ProxyEndpointHelper.GetChannelFactory<ILineControlInternal>(null, endpointAddress?.ToString() + "/Internal");
            }

            // Placeholder {3} is filled by the factory description and {2} by the instance id, so
            // the argument order differs from the placeholder order.
            Logger.DoLog(Logger.LogLevel.Info, "LineControl({0}, {1}) constructor called, using {3}. InstanceId={2}", endpointAddress, binding, _instanceId, EndpointHelper.GetChannelFactoryInfo(_factory));
            // Same licence and connectivity probe as in the other constructors, now using the
            // factories built from the explicit address.
            try
            {
                // Check if it is the Premium or Express version of LC by getting the DatabaseId
                this.InternalGetDatabaseId();
            }
            catch (System.ServiceModel.FaultException<SiplaceProLineControlFault> ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "LineControl({0}, {1}): Got Exception: " + ex, endpointAddress, binding);

                if (ex.Detail.ErrorCode == 100100) throw new System.ComponentModel.LicenseException(this.GetType(), this, ex.Detail.ExtendedMessage);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "LineControl({0}, {1}): Got Exception: " + ex, endpointAddress, binding);
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, $"LineControl(endpointAddress={endpointAddress}, binding={EndpointHelper.GetBindingInfo(binding)}) constructor finished: {this}");
            }

            StartCheckAliveTimer();
        }

        #region ITest

        /// <summary>
        /// Reads The Hermes standard configuration of the gantry
        /// </summary>
        public GetTheHermesStandardConfigurationResult GetTheHermesStandardConfiguration(GetTheHermesStandardConfigurationRequest request)
        {
            // Template shared by most wrappers below. CheckDisposed comes first, so a disposed
            // instance fails with ObjectDisposedException before any channel is touched. Then
            // GetProxy runs, then EndpointCache.DoReliableCallFactory with _instanceId, the
            // proxy's method and _factory. The catch only logs and rethrows, so callers see the
            // original exception.
            try
            {
                CheckDisposed();

                // GetProxy reuses _proxy through EndpointHelper.GetProxyToService and throws
                // ConfigurationErrorsException when no channel can be obtained; that exception
                // also passes through the catch below.
                var proxy = GetProxy();
                // The method group is bound to this particular channel instance, while _factory
                // travels alongside it; the result is returned as received, with no MaxOIDInfo
                // check.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetTheHermesStandardConfiguration, request, _factory);
            }
            catch (Exception e)
            {
                // The wrapper name goes into the message, and the exception object is passed
                // separately so its details reach the log.
                Logger.DoLog("ILineControl:GetTheHermesStandardConfiguration(): Got exception!",
                    Logger.LogLevel.Error, e);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Set the The Hermes standard configuration parameters
        /// </summary>
        public SetTheHermesStandardConfigurationResult SetTheHermesStandardConfiguration(SetTheHermesStandardConfigurationRequest request)
        {
            // Same pattern as the getter; the request object is forwarded without any client-side
            // check.
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetTheHermesStandardConfiguration, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:SetTheHermesStandardConfiguration(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Checks the compatibility of the The Hermes standard configuration
        /// </summary>
        public CheckTheHermesStandardConfigurationResult CheckTheHermesStandardConfiguration(CheckTheHermesStandardConfigurationRequest request)
        {
            // Forwards to the service's compatibility check; nothing here interprets the returned
            // result.
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckTheHermesStandardConfiguration, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckTheHermesStandardConfigurationResult(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region ILineControl

        /// <summary>
        /// Starts barcode mode on the service and then runs CheckOidRange on the MaxOIDInfo carried
        /// by the result.
        /// </summary>
        public StartBarcodeModeResult StartBarcodeMode(StartBarcodeModeRequest request)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                var result = EndpointCache.DoReliableCallFactory(_instanceId, proxy.StartBarcodeMode, request, _factory);

                // Runs only after the service call has completed, so a NotSupportedException from
                // here means barcode mode was already started. A null result or a null MaxOIDInfo
                // skips the check. HighestOID 5000 with MaxOidIntCount 4000 throws; 4000 with 4000
                // does not, because the comparison is strictly greater.
                CheckOidRange(result?.MaxOIDInfo);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:StartBarcodeMode(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Read-only query; no OID check is made on its result.
        /// </summary>
        public IsLineInBarcodeModeResult IsLineInBarcodeMode(IsLineInBarcodeModeRequest request)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.IsLineInBarcodeMode, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:IsLineInBarcodeMode(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Plain forward to the service; the returned result is not inspected here.
        /// </summary>
        public PrepareAllActiveRecipesAgainResult PrepareAllActiveRecipesAgain(PrepareAllActiveRecipesAgainRequest request)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.PrepareAllActiveRecipesAgain, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:PrepareAllActiveRecipesAgain(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Plain forward, following the same pattern as IsLineInBarcodeMode.
        /// </summary>
        public ReDownloadRecipeForBarcodeModeResult ReDownloadRecipeForBarcodeMode(ReDownloadRecipeForBarcodeModeRequest request)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReDownloadRecipeForBarcodeMode, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ReDownloadRecipeForBarcodeMode(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Forwards the start-button request; the wrapper adds no confirmation or state check of
        /// its own.
        /// </summary>
        public ExternalPressStartButtonResult ExternalPressStartButton(ExternalPressStartButtonRequest request)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ExternalPressStartButton, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ExternalPressStartButton(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Request-based download; like StartBarcodeMode, it applies CheckOidRange to the result
        /// after the service call.
        /// </summary>
        public DownloadResult Download(DownloadRequest request)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                var result = EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download, request, _factory);

                // This check sits inside the try, so a NotSupportedException from it is logged as
                // a Download failure and rethrown. By then the service has already processed the
                // download request.
                CheckOidRange(result?.MaxOIDInfo);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:Download(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns whatever recipe data the service reports for the request; nothing is cached.
        /// </summary>
        public GetRecipeForAutoProgramDownloadResult GetRecipeForAutoProgramDownload(GetRecipeForAutoProgramDownloadRequest request)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetRecipeForAutoProgramDownload, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetRecipeForAutoProgramDownload(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Public liveness probe. Once the service has been found not to implement CheckAlive, it
        /// returns -1 without a call. Otherwise it goes through InternalCallCheckAlive, which takes
        /// _connectionCheckLock, records the reported process id, sets ServiceAlive and may raise
        /// ServiceReconnect. Communication failures propagate to the caller here, unlike the timer
        /// path, which catches them and fires ServiceUnreachable.
        /// </summary>
        public int CheckAlive()
        {
            // InternalCallCheckAlive also returns -1 when it receives ActionNotSupportedException,
            // so the first unsupported call and every later one look the same to the caller.
            if (!_checkAliveImplemented) return -1;
            return InternalCallCheckAlive();
        }

        /// <summary>
        /// Query the adpater license.
        /// </summary>
        public bool HasAdapterLicense()
        {
            // Every exception is swallowed without logging and turned into false. This includes
            // ObjectDisposedException from CheckDisposed and ConfigurationErrorsException from
            // GetProxy. As a result, false does not distinguish a missing licence from an
            // unreachable or disposed proxy.
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                // Uses the DoReliableCallFactory overload for a service method that takes no
                // arguments.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.HasAdapterLicense, _factory);
            }
            catch
            {
                // We do not want an error message here, because this function is only used for checking 
            }

            // Reached only through the catch above; the successful path returns the service's own
            // answer.
            return false;
        }

        /// <summary>
        /// Index-based download overload; unlike Download(DownloadRequest), it returns the result
        /// without a CheckOidRange check.
        /// </summary>
        public DownloadResult Download(string strProductionScheduleName, int nProductionScheduleElementIndex, ConveyorLanes nLanes)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download, strProductionScheduleName, nProductionScheduleElementIndex, nLanes, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:Download(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Stops the named line; the bool comes straight from the service.
        /// </summary>
        public bool StopLine(string lineName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLine, lineName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:StopLine(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Same as StopLine, but limited to the lanes given in nLanes.
        /// </summary>
        public bool StopLineConveyor(string lineName, ConveyorLanes nLanes)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLineConveyor, lineName, nLanes, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:StopLineConveyor(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Counterpart of StopLine; the service's bool is returned unchanged.
        /// </summary>
        public bool ContinueLine(string lineName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLine, lineName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ContinueLine(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Counterpart of StopLineConveyor for the lanes in nLanes.
        /// </summary>
        public bool ContinueLineConveyor(string lineName, ConveyorLanes nLanes)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLineConveyor, lineName, nLanes, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ContinueLineConveyor(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Blocks or unblocks all conveyors of a station
        /// </summary>
        /// <param name="station"> OID of the station which's conveyors should be (un)blocked </param>
        /// <param name="bLock"> True => block station conveyor; false => unblock station conveyor </param>
        /// <param name="strBlockingApplicationName"> Blocking application name </param>
        /// <returns> False if block/unblock fails </returns>
        public bool BlockStationInputConveyor(string station, bool bLock, string strBlockingApplicationName)
        {
            // bLock selects blocking or unblocking in a single service call;
            // UnBlockStationInputConveyor below is a separate service operation.
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.BlockStationInputConveyor, station, bLock, strBlockingApplicationName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:BlockStationInputConveyor(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Separate unblock operation; it takes only the station and the application name, with no
        /// lock flag.
        /// </summary>
        public bool UnBlockStationInputConveyor(string station, string strUnblockingApplicationName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnBlockStationInputConveyor, station, strUnblockingApplicationName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:UnBlockStationInputConveyor(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns the active schedule name as the service reports it; nothing is cached, so each
        /// call is a round trip.
        /// </summary>
        public string GetActiveProductionSchedule(string lineName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveProductionSchedule, lineName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetActiveProductionSchedule(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Activates a schedule on a line by name; the result is the service's success flag.
        /// </summary>
        public bool SetActiveProductionSchedule(string lineName, string productionScheduleName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetActiveProductionSchedule, lineName, productionScheduleName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:SetActiveProductionSchedule(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The status is fetched on every call and not cached.
        /// </summary>
        public LineControlLineStatus GetLineStatus(string lineName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatus, lineName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetLineStatus(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// includeExtendedInformation and the identity object are forwarded exactly as given.
        /// </summary>
        public ProductionSchedule GetProductionScheduleByIdentity(LCIdentity identity, bool includeExtendedInformation)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionScheduleByIdentity, identity, includeExtendedInformation, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetProductionScheduleByIdentity(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Appends a production schedule element to a production schedule. This operation is allowed only if the production schedule is not active.
        /// </summary>
        public string AppendProductionScheduleElement(string productionSchedule, ProductionScheduleElement element)
        {
            // Returns the string the service produces for the appended element; this wrapper
            // performs no active-schedule check itself.
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.AppendProductionScheduleElement, productionSchedule, element, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:AppendProductionScheduleElement(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Integrity check for one schedule element identified by id; the message list is passed
        /// through unchanged.
        /// </summary>
        public List<OptimizerMessage> CheckDownloadData(string lineName, string productionSchedule, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData, lineName, productionSchedule, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadData(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Fetches integrity check messages for a recipe identified by name.
        /// </summary>
        public List<OptimizerMessage> GetIntegrityCheckMessages(string recipeName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessages, recipeName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetIntegrityCheckMessages(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Calls the same service operation as CheckDownloadData and converts the list with
        /// ToArray. A null list from the service would make ToArray throw NullReferenceException,
        /// which is logged and rethrown.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData() method instead. This method was provided for COM clients which are not supported any more.")]
        public OptimizerMessage[] CheckDownloadDataArray(string lineName, string productionSchedule, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData, lineName, productionSchedule, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory).ToArray();
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataArray(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns the same List&lt;OptimizerMessage&gt; instance typed as the non-generic IList,
        /// without copying it.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData() method instead. This method was provided for COM clients which are not supported any more.")]
        public System.Collections.IList CheckDownloadDataList(string lineName, string productionSchedule, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData, lineName, productionSchedule, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataList(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }


        //2
        public List<OptimizerMessage> CheckDownloadData2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            // Recipe-based variant: the data to check is named by recipe instead of by schedule
            // and element id.
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2, lineName, recipeName, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadData(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Array form of CheckDownloadData2, converted on the client with ToArray.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData2() method instead. This method was provided for COM clients which are not supported any more.")]
        public OptimizerMessage[] CheckDownloadDataArray2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2, lineName, recipeName, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory).ToArray();
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataArray(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// IList form of CheckDownloadData2; the service's list is returned without copying.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData2() method instead. This method was provided for COM clients which are not supported any more.")]
        public System.Collections.IList CheckDownloadDataList2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2, lineName, recipeName, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataList(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Array form of GetIntegrityCheckMessages, built with ToArray on the client.
        /// </summary>
        [Obsolete("Please use the GetIntegrityCheckMessages() method instead. This method was provided for COM clients which are not supported any more.")]
        public OptimizerMessage[] GetIntegrityCheckMessagesArray(string recipeName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessages, recipeName, _factory).ToArray();
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetIntegrityCheckMessagesArray(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// IList form of GetIntegrityCheckMessages, returning the same list instance.
        /// </summary>
        [Obsolete("Please use the GetIntegrityCheckMessages() method instead. This method was provided for COM clients which are not supported any more.")]
        public System.Collections.IList GetIntegrityCheckMessagesList(string recipeName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessages, recipeName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetIntegrityCheckMessagesList(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Fetches one schedule by name on every call; nothing is cached.
        /// </summary>
        public ProductionSchedule GetProductionSchedule(string name)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedule, name, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetProductionSchedule(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// width is forwarded unchanged for the lanes in nLanes; there is no range check on this
        /// side.
        /// </summary>
        public bool SetConveyorWidth(string lineName, ConveyorLanes nLanes, double width)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetConveyorWidth, lineName, nLanes, width, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:SetConveyorWidth(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns only a success flag; ReconnectStationsMsg is the message-returning variant.
        /// </summary>
        public bool ReconnectStations(string lineName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReconnectStations, lineName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ReconnectStations(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Message-returning variant of ReconnectStations; the DownloadMessage list is passed
        /// through as received.
        /// </summary>
        public List<DownloadMessage> ReconnectStationsMsg(string lineName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReconnectStationsMsg, lineName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ReconnectStationsMsg(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Selects the schedule element by id instead of by index as Download does; no OID range
        /// check is applied to the result.
        /// </summary>
        public DownloadResult Download2(string strProductionScheduleName, string productionScheduleElementId, ConveyorLanes nLanes)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download2, strProductionScheduleName, productionScheduleElementId, nLanes, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:Download2(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }


        //3
        public List<OptimizerMessage> CheckDownloadData3(string lineName, string productionSchedule, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            // Variant that selects the schedule element by index rather than by id.
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3, lineName, productionSchedule, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadData3(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Array form of CheckDownloadData3, converted with ToArray.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData3() method instead. This method was provided for COM clients which are not supported any more.")]
        public OptimizerMessage[] CheckDownloadDataArray3(string lineName, string productionSchedule, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3, lineName, productionSchedule, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory).ToArray();
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataArray3(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// IList form of CheckDownloadData3, returning the same list instance.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData3() method instead. This method was provided for COM clients which are not supported any more.")]
        public System.Collections.IList CheckDownloadDataList3(string lineName, string productionSchedule, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3, lineName, productionSchedule, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataList3(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Void service operation, so it goes through DoReliableCallVoidFactory; nothing is
        /// returned or checked.
        /// </summary>
        public void InitializeDownloadEventSender()
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.InitializeDownloadEventSender, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:InitializeDownloadEventSender(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Download with integrity check options; all seven arguments are forwarded in order, and
        /// the result is returned without CheckOidRange.
        /// </summary>
        public DownloadResult DownloadIC(string strProductionScheduleName, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.DownloadIC, strProductionScheduleName, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:DownloadIC(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The database id of the connected database
        /// </summary>
        public string DatabaseId
        {
            // Lazy cache: the first read that gets a non-empty value stores it in _dataBaseId. A
            // null or empty answer is not kept, so the next read asks the service again.
            get
            {
                try
                {
                    CheckDisposed();

                    if (string.IsNullOrEmpty(_dataBaseId)) _dataBaseId = InternalGetDatabaseId();
                    return _dataBaseId;
                }
                catch (Exception e)
                {
                    Logger.DoLog("ILineControl:get DatabaseId: Got exception!",
                        Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        public OIDInfo MaxOIDInfo
        {
            // Download results carry their own MaxOIDInfo, and CheckOidRange reads that, not this
            // property.
            get
            {
                try
                {
                    CheckDisposed();

                    // This is not cached, and every read calls the service.
                    return InternalGetMaxOidInfo();
                }
                catch (Exception e)
                {
                    Logger.DoLog("ILineControl:get MaxOIDInfo: Got exception!",
                        Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// The int OID is widened to long without loss, the long overload performs the download,
        /// and only afterwards is the range checked.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public DownloadResult Download_OID(int productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes)
        {
            var result = Download_OID_Long(productionScheduleOID, nProductionScheduleElementIndex, nLanes);

            // This check sits outside any try block, so a NotSupportedException here is not logged
            // by this method, and the download has already run when it is thrown; HighestOID equal
            // to MaxOidIntCount passes, one more throws.
            CheckOidRange(result?.MaxOIDInfo);
            return result;
        }

        /// <summary>
        /// Long-OID download; it returns the result with no CheckOidRange call.
        /// </summary>
        public DownloadResult Download_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download_OID_Long, productionScheduleOID, nProductionScheduleElementIndex, nLanes, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:Download_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public DownloadResult Download2_OID(int productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes)
        {
            var result = Download2_OID_Long(productionScheduleOID, productionScheduleElementId, nLanes);

            // As in Download_OID, the range check runs after the long overload has finished and
            // outside a try block.
            CheckOidRange(result?.MaxOIDInfo);
            return result;
        }

        /// <summary>
        /// Long-OID, element-id variant of Download2; no range check is made here.
        /// </summary>
        public DownloadResult Download2_OID_Long(long productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download2_OID_Long, productionScheduleOID, productionScheduleElementId, nLanes, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:Download2_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public DownloadResult DownloadIC_OID(int productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)
        {
            var result = DownloadIC_OID_Long(productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options);

            // Same post-download range check as Download_OID; the integrity check options have
            // already been applied by the service when it throws.
            CheckOidRange(result?.MaxOIDInfo);
            return result;
        }

        /// <summary>
        /// Long-OID form of DownloadIC, forwarding all seven arguments in order.
        /// </summary>
        public DownloadResult DownloadIC_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.DownloadIC_OID_Long, productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:DownloadIC_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Obsolete int wrappers like this one add nothing but the implicit int-to-long widening.
        /// Disposal checks, logging and the service call all happen in the _OID_Long method, and no
        /// OID range check is made.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool StopLine_OID(int lineOID)
        {
            return this.StopLine_OID_Long(lineOID);
        }

        /// <summary>
        /// Stops a line identified by OID instead of by name.
        /// </summary>
        public bool StopLine_OID_Long(long lineOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLine_OID_Long, lineOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:StopLine_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the line OID and forwards it together with nLanes.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool StopLineConveyor_OID(int lineOID, ConveyorLanes nLanes)
        {
            return this.StopLineConveyor_OID_Long(lineOID, nLanes);
        }

        /// <summary>
        /// OID counterpart of StopLineConveyor.
        /// </summary>
        public bool StopLineConveyor_OID_Long(long lineOID, ConveyorLanes nLanes)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLineConveyor_OID_Long, lineOID, nLanes, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:StopLineConveyor_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards to ContinueLine_OID_Long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool ContinueLine_OID(int lineOID)
        {
            return this.ContinueLine_OID_Long(lineOID);
        }

        /// <summary>
        /// OID counterpart of ContinueLine.
        /// </summary>
        public bool ContinueLine_OID_Long(long lineOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLine_OID_Long, lineOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ContinueLine_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards with nLanes unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool ContinueLineConveyor_OID(int lineOID, ConveyorLanes nLanes)
        {
            return this.ContinueLineConveyor_OID_Long(lineOID, nLanes);
        }

        /// <summary>
        /// OID counterpart of ContinueLineConveyor.
        /// </summary>
        public bool ContinueLineConveyor_OID_Long(long lineOID, ConveyorLanes nLanes)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLineConveyor_OID_Long, lineOID, nLanes, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ContinueLineConveyor_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the line OID; nLanes and width pass through untouched.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool SetConveyorWidth_OID(int lineOID, ConveyorLanes nLanes, double width)
        {
            return this.SetConveyorWidth_OID_Long(lineOID, nLanes, width);
        }

        /// <summary>
        /// OID counterpart of SetConveyorWidth.
        /// </summary>
        public bool SetConveyorWidth_OID_Long(long lineOID, ConveyorLanes nLanes, double width)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetConveyorWidth_OID_Long, lineOID, nLanes, width, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:SetConveyorWidth_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the station OID; bLock and the application name pass through unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool BlockStationInputConveyor_OID(int stationOID, bool bLock, string strBlockingApplicationName)
        {
            return this.BlockStationInputConveyor_OID_Long(stationOID, bLock, strBlockingApplicationName);
        }

        /// <summary>
        /// OID counterpart of BlockStationInputConveyor; bLock still chooses between blocking and
        /// unblocking.
        /// </summary>
        public bool BlockStationInputConveyor_OID_Long(long stationOID, bool bLock, string strBlockingApplicationName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.BlockStationInputConveyor_OID_Long, stationOID, bLock, strBlockingApplicationName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:BlockStationInputConveyor_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards to the long unblock method.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool UnBlockStationInputConveyor_OID(int stationOID, string strUnblockingApplicationName)
        {
            return this.UnBlockStationInputConveyor_OID_Long(stationOID, strUnblockingApplicationName);
        }

        /// <summary>
        /// OID counterpart of UnBlockStationInputConveyor.
        /// </summary>
        public bool UnBlockStationInputConveyor_OID_Long(long stationOID, string strUnblockingApplicationName)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnBlockStationInputConveyor_OID_Long, stationOID, strUnblockingApplicationName, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:UnBlockStationInputConveyor_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards to ReconnectStations_OID_Long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool ReconnectStations_OID(int lineOID)
        {
            return this.ReconnectStations_OID_Long(lineOID);
        }

        /// <summary>
        /// OID counterpart of ReconnectStations, returning only the success flag.
        /// </summary>
        public bool ReconnectStations_OID_Long(long lineOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReconnectStations_OID_Long, lineOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ReconnectStations_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards; it returns the message list from the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public List<DownloadMessage> ReconnectStationsMsg_OID(int lineOID)
        {
            return ReconnectStationsMsg_OID_Long(lineOID);
        }

        /// <summary>
        /// OID counterpart of ReconnectStationsMsg.
        /// </summary>
        public List<DownloadMessage> ReconnectStationsMsg_OID_Long(long lineOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReconnectStationsMsg_OID_Long, lineOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ReconnectStationsMsg_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards to the long query.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public string GetActiveProductionSchedule_OID(int lineOID)
        {
            return this.GetActiveProductionSchedule_OID_Long(lineOID);
        }

        /// <summary>
        /// Returns the active schedule name for a line given by OID.
        /// </summary>
        public string GetActiveProductionSchedule_OID_Long(long lineOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveProductionSchedule_OID_Long, lineOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetActiveProductionSchedule_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Both OIDs are widened independently before forwarding.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool SetActiveProductionSchedule_OID(int lineOID, int productionScheduleOID)
        {
            return this.SetActiveProductionSchedule_OID_Long(lineOID, productionScheduleOID);
        }

        /// <summary>
        /// OID counterpart of SetActiveProductionSchedule; the line and the schedule are both given
        /// by OID.
        /// </summary>
        public bool SetActiveProductionSchedule_OID_Long(long lineOID, long productionScheduleOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetActiveProductionSchedule_OID_Long, lineOID, productionScheduleOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:SetActiveProductionSchedule_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards to the long status query.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public LineControlLineStatus GetLineStatus_OID(int lineOID)
        {
            return this.GetLineStatus_OID_Long(lineOID);
        }

        /// <summary>
        /// OID counterpart of GetLineStatus.
        /// </summary>
        public LineControlLineStatus GetLineStatus_OID_Long(long lineOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatus_OID_Long, lineOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetLineStatus_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards to the long schedule query.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public ProductionSchedule GetProductionSchedule_OID(int productionScheduleOID)
        {
            return this.GetProductionSchedule_OID_Long(productionScheduleOID);
        }

        /// <summary>
        /// OID counterpart of GetProductionSchedule; the schedule is fetched on every call.
        /// </summary>
        public ProductionSchedule GetProductionSchedule_OID_Long(long productionScheduleOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedule_OID_Long, productionScheduleOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetProductionSchedule_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the schedule OID; the element object is passed through as given.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public string AppendProductionScheduleElement_OID(int productionScheduleOID, ProductionScheduleElement element)
        {
            return this.AppendProductionScheduleElement_OID_Long(productionScheduleOID, element);
        }

        /// <summary>
        /// OID counterpart of AppendProductionScheduleElement.
        /// </summary>
        public string AppendProductionScheduleElement_OID_Long(long productionScheduleOID, ProductionScheduleElement element)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.AppendProductionScheduleElement_OID_Long, productionScheduleOID, element, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:AppendProductionScheduleElement_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Both OIDs are widened; the element id and check options pass through unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public List<OptimizerMessage> CheckDownloadData_OID(int lineOID, int productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            return this.CheckDownloadData_OID_Long(lineOID, productionScheduleOID, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck);
        }

        /// <summary>
        /// OID counterpart of CheckDownloadData.
        /// </summary>
        public List<OptimizerMessage> CheckDownloadData_OID_Long(long lineOID, long productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData_OID_Long, lineOID, productionScheduleOID, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadData_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the line and recipe OIDs and forwards them.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public List<OptimizerMessage> CheckDownloadData2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            return this.CheckDownloadData2_OID_Long(lineOID, recipeOID, integrityCheckMode, allowRepartitioningInIntegrityCheck);
        }

        /// <summary>
        /// OID counterpart of CheckDownloadData2, selecting the recipe by OID.
        /// </summary>
        public List<OptimizerMessage> CheckDownloadData2_OID_Long(long lineOID, long recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2_OID_Long, lineOID, recipeOID, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadData2_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens both OIDs; the element index stays an int.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public List<OptimizerMessage> CheckDownloadData3_OID(int lineOID, int productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            return this.CheckDownloadData3_OID_Long(lineOID, productionScheduleOID, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck);
        }

        /// <summary>
        /// OID counterpart of CheckDownloadData3.
        /// </summary>
        public List<OptimizerMessage> CheckDownloadData3_OID_Long(long lineOID, long productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3_OID_Long, lineOID, productionScheduleOID, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadData3_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the recipe OID and forwards it.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public List<OptimizerMessage> GetIntegrityCheckMessages_OID(int recipeOID)
        {
            return this.GetIntegrityCheckMessages_OID_Long(recipeOID);
        }

        /// <summary>
        /// OID counterpart of GetIntegrityCheckMessages.
        /// </summary>
        public List<OptimizerMessage> GetIntegrityCheckMessages_OID_Long(long recipeOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessages_OID_Long, recipeOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetIntegrityCheckMessages_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Unlike CheckDownloadDataArray, the array comes from the service's own
        /// CheckDownloadDataArray_OID operation. The int OIDs are sent as they are, without going
        /// through the long overloads.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData_OID() method instead. This method was provided for COM clients which are not supported any more.")]
        public OptimizerMessage[] CheckDownloadDataArray_OID(int lineOID, int productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadDataArray_OID, lineOID, productionScheduleOID, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataArray_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Array produced by the service's CheckDownloadDataArray2_OID operation with the int OIDs
        /// unchanged.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData2_OID() method instead. This method was provided for COM clients which are not supported any more.")]
        public OptimizerMessage[] CheckDownloadDataArray2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadDataArray2_OID, lineOID, recipeOID, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataArray2_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Array produced by the service's CheckDownloadDataArray3_OID operation with the int OIDs
        /// unchanged.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData3_OID() method instead. This method was provided for COM clients which are not supported any more.")]
        public OptimizerMessage[] CheckDownloadDataArray3_OID(int lineOID, int productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadDataArray3_OID, lineOID, productionScheduleOID, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataArray3_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Calls the service's int-based CheckDownloadData_OID operation directly rather than the
        /// local obsolete wrapper, and returns its list typed as IList.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData_OID() method instead. This method was provided for COM clients which are not supported any more.")]
        public System.Collections.IList CheckDownloadDataList_OID(int lineOID, int productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData_OID, lineOID, productionScheduleOID, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataList_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Calls the service's int-based CheckDownloadData2_OID operation and returns its list as
        /// IList.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData2_OID() method instead. This method was provided for COM clients which are not supported any more.")]
        public System.Collections.IList CheckDownloadDataList2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2_OID, lineOID, recipeOID, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataList2_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Calls the service's int-based CheckDownloadData3_OID operation and returns its list as
        /// IList.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData3_OID() method instead. This method was provided for COM clients which are not supported any more.")]
        public System.Collections.IList CheckDownloadDataList3_OID(int lineOID, int productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3_OID, lineOID, productionScheduleOID, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:CheckDownloadDataList3_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The array comes from the service's GetIntegrityCheckMessagesArray_OID operation, not
        /// from a client-side ToArray.
        /// </summary>
        [Obsolete("Please use the GetIntegrityCheckMessages_OID() method instead. This method was provided for COM clients which are not supported any more.")]
        public OptimizerMessage[] GetIntegrityCheckMessagesArray_OID(int recipeOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessagesArray_OID, recipeOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetIntegrityCheckMessagesArray_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The list comes from the service's GetIntegrityCheckMessagesList_OID operation.
        /// </summary>
        [Obsolete("Please use the GetIntegrityCheckMessages_OID() method instead. This method was provided for COM clients which are not supported any more.")]
        public System.Collections.IList GetIntegrityCheckMessagesList_OID(int recipeOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessagesList_OID, recipeOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetIntegrityCheckMessagesList_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// FolderPath is passed unchanged, and the schedule list comes back as received.
        /// </summary>
        public List<ProductionSchedule> GetProductionSchedules(string FolderPath)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedules, FolderPath, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetProductionSchedules(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// IList form of GetProductionSchedules, returning the same list instance.
        /// </summary>
        [Obsolete("Please use the GetProductionSchedules() method instead. This method was provided for COM clients which are not supported any more.")]
        public System.Collections.IList GetProductionSchedulesList(string FolderPath)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedules, FolderPath, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetProductionSchedulesList(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Array form of GetProductionSchedules, built with ToArray on the client.
        /// </summary>
        [Obsolete("Please use the GetProductionSchedules() method instead. This method was provided for COM clients which are not supported any more.")]
        public ProductionSchedule[] GetProductionSchedulesArray(string FolderPath)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedules, FolderPath, _factory).ToArray();
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetProductionSchedulesArray(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Every call throws NotSupportedException; nothing is sent to the service, and
        /// CheckDisposed is not consulted.
        /// </summary>
        public void SetProxyVersion(int[] arrVersionNumbers)
        {
            throw new NotSupportedException("This method is only called internally!");
        }

        /// <summary>
        /// Returns the adapter's time zone string on every call. ToLocalProxyTime and ToUtcTime
        /// reach the same service operation directly through GetProxy, parse the string with
        /// TimeZoneInfo.FromSerializedString and keep the parsed zone.
        /// </summary>
        public string GetAdapterTimeZone()
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetAdapterTimeZone, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetAdapterTimeZone(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns the product version of LC.
        /// </summary>
        public string ProductVersion
        {
            // Read through DoReliableCallGetterFactory with the PropertyInfo of
            // ILineControl.ProductVersion, because a property getter cannot be passed as a method
            // group the way operations are.
            get
            {
                try
                {
                    CheckDisposed();

                    // Only a non-empty value is cached; a null or empty answer leads to another
                    // service call on the next read.
                    if (string.IsNullOrEmpty(_productVersion))
                    {
                        var proxy = GetProxy();
                        // The property is looked up by its name string, so renaming the contract
                        // property would leave prop null.
                        var prop = typeof(ILineControl).GetProperty("ProductVersion");
                        _productVersion = EndpointCache.DoReliableCallGetterFactory<string, ILineControl>(_instanceId, proxy, prop, _factory);
                    }
                    return _productVersion;
                }
                catch (Exception e)
                {
                    Logger.DoLog("ILineControl:get ProductVersion: Got exception!",
                        Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #region IModuleClientServices

        /// <summary>
        /// The user id, password and bJustCheckPassword are forwarded exactly as given; the bool
        /// result is the service's answer.
        /// </summary>
        public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.LogonUser, bstrUserID, bstrPassword, bJustCheckPassword, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:LogonUser(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Unlike ProductVersion, this value is read from the service on every access and never
        /// cached.
        /// </summary>
        public string CurrentUser
        {
            get
            {
                try
                {
                    CheckDisposed();

                    var proxy = GetProxy();
                    // Same reflection-based getter call as ProductVersion, here for the
                    // CurrentUser property.
                    var prop = typeof(ILineControl).GetProperty("CurrentUser");
                    return EndpointCache.DoReliableCallGetterFactory<string, ILineControl>(_instanceId, proxy, prop, _factory);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ILineControl:get CurrentUser: Got exception!",
                        Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion


        /// <summary>
        /// Void operation routed through DoReliableCallVoidFactory; the station is identified by
        /// its path.
        /// </summary>
        public void ExternalStopOperation(string stationPath, string strDetails)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.ExternalStopOperation, stationPath, strDetails, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ExternalStopOperation(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the station OID and forwards it with the details text.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void ExternalStopOperation_OID(int stationOID, string strDetails)
        {
            this.ExternalStopOperation_OID_Long(stationOID, strDetails);
        }

        /// <summary>
        /// OID counterpart of ExternalStopOperation.
        /// </summary>
        public void ExternalStopOperation_OID_Long(long stationOID, string strDetails)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.ExternalStopOperation_OID_Long, stationOID, strDetails, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ExternalStopOperation_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Uses DoReliableCallOutFactory so the two out parameters can be filled by the service
        /// call; if that call throws, the caller gets the exception instead of a result.
        /// </summary>
        public DownloadResult DownloadIC2(string strProductionScheduleName, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallOutFactory(_instanceId, proxy.DownloadIC2, strProductionScheduleName, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, addMissingComponents, missingFeedersMode, out missingComponents, out missingFeeders, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:DownloadIC2(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public DownloadResult DownloadIC2_OID(int productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)
        {
            var result = DownloadIC2_OID_Long(productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, addMissingComponents, missingFeedersMode, out missingComponents, out missingFeeders);

            // Range check after the long overload has returned and assigned both out parameters;
            // it sits outside a try block, so it is not logged here.
            CheckOidRange(result.MaxOIDInfo);
            return result;
        }

        /// <summary>
        /// Long-OID form of DownloadIC2, with the same out parameters and no range check.
        /// </summary>
        public DownloadResult DownloadIC2_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallOutFactory(_instanceId, proxy.DownloadIC2_OID_Long, productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, addMissingComponents, missingFeedersMode, out missingComponents, out missingFeeders, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:DownloadIC2_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Line status narrowed to one station given by its index; the index is forwarded
        /// unchanged.
        /// </summary>
        public LineControlLineStatus GetLineStatusForStation(string lineName, int stationIndex)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatusForStation, lineName, stationIndex, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetLineStatusForStation(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the line OID; stationIndex stays an int.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public LineControlLineStatus GetLineStatusForStationOID(int lineOID, int stationIndex)
        {
            return this.GetLineStatusForStationOID_Long(lineOID, stationIndex);
        }

        /// <summary>
        /// OID counterpart of GetLineStatusForStation.
        /// </summary>
        public LineControlLineStatus GetLineStatusForStationOID_Long(long lineOID, int stationIndex)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatusForStationOID_Long, lineOID, stationIndex, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetLineStatusForStationOID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Query the current line status.
        /// </summary>
        public LineControlLineStatus GetLineStatusForStation(GetLineStatusForStationRequest request)
        {
            // Request-based overload of the same status query, sent over the public channel.
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatusForStation, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:GetLineStatusForStation(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region ILineControlInternal

        /// <summary>
        /// Although placed with the internal contract's methods, this request-based StopLine goes
        /// through GetProxy and the public ILineControl channel. Only TestUpdateSetupFromLine and
        /// RemoveLine use GetProxyLCInternal.
        /// </summary>
        public StopLineResult StopLine(StopLineRequest request)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLine, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:StopLine(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Same routing as StopLine(StopLineRequest): public channel and _factory.
        /// </summary>
        public ContinueLineResult ContinueLine(ContinueLineRequest request)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLine, request, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:ContinueLine(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the station OID; nLanes and strDetails pass through.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool BlockStationConveyor_OID(int stationOID, ConveyorLanes nLanes, string strDetails)
        {
            return this.BlockStationConveyor_OID_Long(stationOID, nLanes, strDetails);
        }

        /// <summary>
        /// Blocks the given lanes of a station identified by OID.
        /// </summary>
        public bool BlockStationConveyor_OID_Long(long stationOID, ConveyorLanes nLanes, string strDetails)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.BlockStationConveyor_OID_Long, stationOID, nLanes, strDetails, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:BlockStationConveyor_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Path-based counterpart of BlockStationConveyor_OID_Long.
        /// </summary>
        public bool BlockStationConveyor(string stationPath, ConveyorLanes nLanes, string strDetails)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.BlockStationConveyor, stationPath, nLanes, strDetails, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:BlockStationConveyor(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards to the long unblock method.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool UnblockStationConveyor_OID(int stationOID, ConveyorLanes nLanes, string strDetails)
        {
            return this.UnblockStationConveyor_OID_Long(stationOID, nLanes, strDetails);
        }

        /// <summary>
        /// Unblocks the given lanes of a station identified by OID.
        /// </summary>
        public bool UnblockStationConveyor_OID_Long(long stationOID, ConveyorLanes nLanes, string strDetails)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnblockStationConveyor_OID_Long, stationOID, nLanes, strDetails, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:UnblockStationConveyor_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Path-based counterpart of UnblockStationConveyor_OID_Long.
        /// </summary>
        public bool UnblockStationConveyor(string stationPath, ConveyorLanes nLanes, string strDetails)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnblockStationConveyor, stationPath, nLanes, strDetails, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:UnblockStationConveyor(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Void operation with two out results, so it goes through DoReliableCallVoidOutFactory,
        /// which writes both flags.
        /// </summary>
        public void IsStationConveyorBlocked(string stationPath, out bool rightConveyorBlocked, out bool leftConveyorBlocked)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidOutFactory(_instanceId, proxy.IsStationConveyorBlocked, stationPath, out rightConveyorBlocked, out leftConveyorBlocked, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:IsStationConveyorBlocked(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens the station OID and passes both out flags through.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void IsStationConveyorBlocked_OID(int stationOID, out bool rightConveyorBlocked, out bool leftConveyorBlocked)
        {
            this.IsStationConveyorBlocked_OID_Long(stationOID, out rightConveyorBlocked, out leftConveyorBlocked);
        }

        /// <summary>
        /// OID counterpart of IsStationConveyorBlocked, with the same out-parameter routing.
        /// </summary>
        public void IsStationConveyorBlocked_OID_Long(long stationOID, out bool rightConveyorBlocked, out bool leftConveyorBlocked)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidOutFactory(_instanceId, proxy.IsStationConveyorBlocked_OID_Long, stationOID, out rightConveyorBlocked, out leftConveyorBlocked, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:IsStationConveyorBlocked_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Widens and forwards to the long support query.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool IsStationConveyorBlockSupported_OID(int stationOID)
        {
            return this.IsStationConveyorBlockSupported_OID_Long(stationOID);
        }

        /// <summary>
        /// Asks whether a station given by OID supports conveyor blocking.
        /// </summary>
        public bool IsStationConveyorBlockSupported_OID_Long(long stationOID)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.IsStationConveyorBlockSupported_OID_Long, stationOID, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:IsStationConveyorBlockSupported_OID(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Path-based form of the blocking-support query.
        /// </summary>
        public bool IsStationConveyorBlockSupported(string stationPath)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.IsStationConveyorBlockSupported, stationPath, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:IsStationConveyorBlockSupported(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region IConfigure

        /// <summary>
        /// Replaces both factories with ones built for strEndpoint and strBinding. The cached
        /// public channel is closed first. An address containing "/Reliable" makes
        /// bCreateSessionProxy true for CreateBindingFromEndpointString. Both new factories share
        /// that binding and strEndpoint itself.
        /// </summary>
        [Obsolete("Com clients are no more supported, please use the constructor overload to configure this class")]
        public void Configure(string strEndpoint, string strBinding)
        {
            try
            {
                CheckDisposed();

                // Closing and clearing _proxy first makes the next GetProxy build a channel from
                // the new factory instead of reusing one from the old factory.
                EndpointHelper.CloseChannel(_proxy);
                _proxy = null;

                // Check if the "Reliable" binding should be created.
                bool bCreateSessionProxy = strEndpoint.Contains("/Reliable");

                // Create the correct binding specified by strBinding.
                var binding = ProxyEndpointHelper.CreateBindingFromEndpointString(strEndpoint, strBinding, bCreateSessionProxy);

                // Create the client service factory for the Line Control service.
                _factory = new System.ServiceModel.ChannelFactory<ILineControl>(binding, strEndpoint);
                // The internal factory uses the same binding object and the same address string as
                // the public one.
                _factoryInternal = new System.ServiceModel.ChannelFactory<ILineControlInternal>(binding, strEndpoint);
                // The behaviors are added before any channel exists on the new factories.
                CredentialManager.AddUMEndpointBehaviorToFactory(_factory);
                CredentialManager.AddUMEndpointBehaviorToFactory(_factoryInternal);
            }
            catch (Exception e)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Only the public factory is rebuilt from the named configuration; _factoryInternal and
        /// _proxyInternal are left as they were, and no CredentialManager behavior is added.
        /// </summary>
        [Obsolete("Com clients are no more supported, please use the constructor overload to configure this class")]
        public void Configure(string strEndpoinConfigurationName)
        {
            try
            {
                CheckDisposed();

                EndpointHelper.CloseChannel(_proxy);
                _proxy = null;

                // Constructed directly with ChannelFactory instead of through ProxyEndpointHelper,
                // as in the constructors.
                _factory = new System.ServiceModel.ChannelFactory<ILineControl>(strEndpoinConfigurationName);
            }
            catch (Exception e)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Return the endpoint address of the proxies service endpoint.
        /// </summary>
        public string EndpointAddress
        {
            // CheckDisposed throws even for this read-only property.
            get
            {
                this.CheckDisposed();
                
                // With no factory, the result is string.Empty rather than null.
                if (this._factory != null)
                {
                    return this._factory.Endpoint.Address.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Return the subscription manager endpoint of the proxies service endpoint.
        /// </summary>
        public string SubscriptionManagerEndpoint { get; set; }

        /// <summary>
        /// Test hook that goes through GetProxyLCInternal, the internal contract's channel, while
        /// still passing the public _factory to EndpointCache.
        /// </summary>
        internal void TestUpdateSetupFromLine(string setupFullPath)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxyLCInternal();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.TestUpdateSetupFromLine, setupFullPath, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:TestUpdateSetupFromLine(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Same routing as TestUpdateSetupFromLine: internal channel, public _factory, and no
        /// result.
        /// </summary>
        internal void RemoveLine(string lineFullPath)
        {
            try
            {
                CheckDisposed();

                var proxy = GetProxyLCInternal();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.RemoveLine, lineFullPath, _factory);
            }
            catch (Exception e)
            {
                Logger.DoLog("ILineControl:RemoveLine(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
