/*
 * Runs a WCF ServiceHost on its own background thread and shuts it down on request. A Start
 * overload packs its arguments into a ThreadParameters value and starts the thread on StartHost.
 * StartHost builds and opens the host, sets the caller's ready event whether opening worked or
 * not, and then polls the host state every 100 ms until Kill sets the abort flag. Kill closes or
 * aborts the host, sets that flag, clears the shared host reference and joins the thread. _host is
 * shared by the worker and callers and is read or replaced under _hostLock; a start failure is
 * kept in ExceptionOnStartHost for the caller to check after the ready event fires.
 */
namespace Cyretix.As.Oib.Common.Utilities
{
    #region Using directives.

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.Text;
    using System.Threading;
    using System.Linq;

    using Oib.Common.Proxy.Logging;


    #endregion

    internal class WorkerHost
    {
        #region Private Properties

        /// <summary>
        /// The single worker thread; Thread.Start can only be called once, so each instance hosts a
        /// service once, and a second Start call throws ThreadStateException.
        /// </summary>
        private readonly Thread _threadObj;
        /// <summary>
        /// Set by Kill and polled by the worker's monitoring loop. It is volatile so the worker
        /// sees the change without a lock; it also stops a failure caused by shutdown from being
        /// recorded as a start error.
        /// </summary>
        private volatile bool _abortRequested;
        /// <summary>
        /// Set by Kill before closing the host, so the monitoring loop logs the resulting
        /// Closing/Closed states at Debug instead of Warn.
        /// </summary>
        private volatile bool _aborting;
        /// <summary>
        /// Written by the worker thread when start-up fails, and read by callers through
        /// ExceptionOnStartHost once the ready event has been set.
        /// </summary>
        private Exception _exceptionOnStart;
        /// <summary>
        /// Current host. It is replaced on each open attempt and set to null by Kill; every access
        /// goes through _hostLock.
        /// </summary>
        private ServiceHost _host;

        private readonly object _hostLock = new object();

        #endregion

        /// <summary>
        /// The name of the machine-wide named mutex that is held while the port-retry loop in
        /// StartHost builds and opens the host; the Global\ prefix makes the name visible across
        /// sessions.
        /// </summary>
        private const string MutexName = @"Global\1C96E559-F435-4738-B62E-DB0786967774_PortNumberMutex";


        #region Constructor.

        /// <summary>
        /// Uses an empty client id; ClientId only appears in ToString.
        /// </summary>
        internal WorkerHost() : this(string.Empty)
        {
        }

        internal WorkerHost(string clientId)
        {
            ClientId = clientId;
            // A background thread, so a worker that is still running does not keep the process
            // alive at exit. StartHost runs on it and gets its arguments as a boxed
            // ThreadParameters.
            _threadObj = new Thread(StartHost) { IsBackground = true };
        }

        #endregion

        #region Internal Methods.

        /// <summary>
        /// listen Uri of the WCF service.
        /// </summary>
        internal string ListenUri
        {
            // Returns the listen URI of the host's first endpoint, or an empty string when there
            // is no host, no description or no endpoint, such as before the worker has built the
            // host or after Kill.
            get
            {
                lock (_hostLock)
                {
                    // Copies the reference so a concurrent Kill setting _host to null cannot
                    // affect the checks below.
                    ServiceHost tmpHost = _host;
                    if (tmpHost?.Description != null)
                    {
                        if (tmpHost.Description.Endpoints.Count > 0)
                        {
                            return tmpHost.Description.Endpoints[0].ListenUri.ToString();
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps each endpoint's listen URI to its address. The result is a new dictionary on each
        /// call and is empty when no host exists.
        /// </summary>
        internal Dictionary<string, string> ListenUrisAndEndpoints
        {
            get
            {
                Dictionary<string, string> uris = new Dictionary<string, string>();

                ServiceHost tmpHost = null;
                // Only the reference is taken under the lock. The endpoints are then enumerated
                // outside it, so a host replaced meanwhile is still read from the old instance.
                lock (_hostLock)
                {
                    tmpHost = _host;
                }

                if (tmpHost != null)
                {
                    foreach (
                        System.ServiceModel.Description.ServiceEndpoint serviceEndpoint in
                            tmpHost.Description.Endpoints)
                    {
                        // Dictionary.Add throws ArgumentException if two endpoints share one
                        // listen URI.
                        uris.Add(serviceEndpoint.ListenUri.ToString(), serviceEndpoint.Address.ToString());
                    }
                }

                return uris;
            }
        }

        /// <summary>
        /// Gets any exception that occured while starting host.
        /// </summary>
        internal Exception ExceptionOnStartHost => _exceptionOnStart;

        /// <summary>
        /// Returns -1 only when no thread object exists; the constructor always creates one.
        /// </summary>
        internal int ManagedThreadId => (_threadObj != null) ? _threadObj.ManagedThreadId : -1;
        
        internal string ClientId { get; }


        /// <summary>
        /// Carries all start arguments through Thread.Start's single object parameter. It is boxed
        /// there and unboxed into a copy inside StartHost.
        /// </summary>
        private struct ThreadParameters
        {
            internal readonly Dictionary<string, string> ListenUrisAndEndpoints;
            internal readonly Type SvcClass;
            internal readonly Type SvcInterface;
            internal readonly bool? AllowDifferentPort;
            internal readonly object ServiceImplementation;
            internal readonly bool ApplyWellKnownApplicationBehavior;
            internal readonly Binding Binding;
            internal readonly bool Reliable;
            internal readonly bool PortSharingEnabled;
            /// <summary>
            /// Null means no certificate is configured; StartHost reads UseCertificate with a
            /// null-safe check.
            /// </summary>
            internal readonly ServiceSecurityParameters SecurityParameters;

            /// <summary>
            /// Logging context captured on the caller's thread so the worker can log under the same
            /// context.
            /// </summary>
            internal readonly ContextParameters Context;

            /// <summary>
            /// Signalled at most once per copy, because SetReadyFlag clears it after setting it.
            /// </summary>
            private ManualResetEvent _readyFlag;

            /// <summary>
            /// The caller supplies a service type, and the host is built from it. No binding is
            /// given, so StartHost creates one per endpoint.
            /// </summary>
            internal ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints, Type serviceClass,
                Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled, bool reliable,
                bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
                : this(listenUrisAndEndpoints, null, null, serviceClass, serviceInterface, readyFlag, portSharingEnabled,
                    reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
            {
            }

            /// <summary>
            /// The caller supplies a ready-made service instance, and the host wraps that object
            /// rather than creating instances from a type.
            /// </summary>
            internal ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints,
                object serviceImplementation, Type serviceInterface, ManualResetEvent readyFlag,
                bool portSharingEnabled, bool reliable, bool? allowDifferentPort,
                bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
                : this(listenUrisAndEndpoints, null, serviceImplementation, null, serviceInterface, readyFlag,
                    portSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
            {
            }

            internal ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints, Binding binding,
                Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled,
                bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
                : this(listenUrisAndEndpoints, binding, null, serviceClass, serviceInterface, readyFlag,
                    portSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
            {
            }

            /// <summary>
            /// Common constructor that the three public ones chain into. Exactly one of
            /// serviceImplementation and serviceClass is expected to be set; StartHost picks the
            /// instance whenever it is not null.
            /// </summary>
            private ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints, Binding binding,
                object serviceImplementation, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag,
                bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
            {
                ListenUrisAndEndpoints = listenUrisAndEndpoints;
                PortSharingEnabled = portSharingEnabled;
                Reliable = reliable;
                ServiceImplementation = serviceImplementation;
                ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;

                Binding = binding;
                SvcClass = serviceClass;
                SvcInterface = serviceInterface;
                _readyFlag = readyFlag;
                AllowDifferentPort = allowDifferentPort;
                SecurityParameters = parameters;

                // Runs in the constructor, which is called inside Start on the caller's thread, so
                // this captures the caller's context and not the worker's.
                Context = Log4NetRuntimeContextScope.CurrentParameters;
            }

            /// <summary>
            /// Sets the event and drops the reference, so a second call on the same copy does
            /// nothing.
            /// </summary>
            internal void SetReadyFlag()
            {
                if (_readyFlag != null)
                {
                    _readyFlag.Set();
                    _readyFlag = null;
                }
            }
        }

        /// <summary>
        /// This method starts the WCF service.
        /// </summary>
        internal void Start(Dictionary<string, string> listenUrisAndEndpoints, Binding binding, Type serviceClass,
            Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled, bool reliable,
            bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
        {
            // The ThreadParameters value is built here, on the calling thread, before the worker
            // starts. The null check only guards a missing thread object.
            _threadObj?.Start(new ThreadParameters(listenUrisAndEndpoints, binding, serviceClass, serviceInterface, readyFlag,
                bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
        }

        internal void Start(Dictionary<string, string> listenUrisAndEndpoints, Type serviceClass,
            Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled, bool reliable,
            bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
        {
            // Same as the overload above, but with no binding, so StartHost derives a binding from
            // each listen URI.
            _threadObj?.Start(new ThreadParameters(listenUrisAndEndpoints, serviceClass, serviceInterface, readyFlag,
                bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
        }

        internal void Start(Dictionary<string, string> listenUrisAndEndpoints, object serviceImplementation,
            Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled, bool reliable,
            bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
        {
            // Hosts the given object instead of a type; the rest of the start path is the same.
            _threadObj?.Start(new ThreadParameters(listenUrisAndEndpoints, serviceImplementation, serviceInterface, readyFlag,
                bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
        }

        /// <summary>
        /// Aborts the thread containing the WCF service and its host objects
        /// </summary>
        internal void Kill(TimeSpan span)
        {
            // Kill closes the host with the given timeout, falls back to Abort, then signals the
            // worker loop to stop and waits for it.
            ServiceHost tmpHost;
            lock (_hostLock)
            {
                tmpHost = _host;
            }

            // The Closed/Faulted handlers are detached first, so the shutdown below does not log
            // as an unexpected close or fault.
            CleanupHostEvents(tmpHost);

            // If the thread has already finished, there's nothing to kill, just return
            if (_threadObj != null && !_threadObj.IsAlive)
                return;

            // With no host yet, or after start-up failed, only the flag and join below run.
            if (tmpHost != null)
            {
                try
                {
                    _aborting = true;
                    if (span == TimeSpan.Zero)
                    {
                        // A zero timeout is replaced by one second. For example,
                        // Kill(TimeSpan.Zero) calls Close with 1 s and logs without the span.
                        span = TimeSpan.FromSeconds(1.0);
                        Proxy.Logging.Logger.DoLog(ThreadedCallbackHost.LogServiceHostInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "WorkerHost().Kill called for host: " + EndpointHelper.GetServiceHostInfo(tmpHost));
                    }
                    else
                    {
                        Proxy.Logging.Logger.DoLog(ThreadedCallbackHost.LogServiceHostInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "WorkerHost({0}).Kill called for host: {1}", span, EndpointHelper.GetServiceHostInfo(tmpHost));
                    }

                    try
                    {
                        tmpHost.Close(span);
                    }
                    catch (Exception)
                    {
                        // If a graceful close fails or times out, the host is torn down
                        // immediately.
                        tmpHost.Abort();
                    }
                }
                catch (Exception ex)
                {
                    Proxy.Logging.Logger.DoLog("WorkerHost.Kill: m_host.Abort() got Exception: " + ex, Logger.LogLevel.Debug);
                }
            }

            // Stops the monitoring loop in StartHost within about one 100 ms poll. Any start error
            // that follows is then not recorded in _exceptionOnStart.
            _abortRequested = true;
            if (_threadObj != null)
            {
                Proxy.Logging.Logger.DoLog("Setting m_host to null: threadId: {0}", _threadObj.ManagedThreadId);
                lock (_hostLock)
                {
                    // After this, ListenUri returns an empty string and ListenUrisAndEndpoints
                    // returns an empty dictionary.
                    _host = null;
                }

                // Waits with no timeout until the worker thread ends.
                _threadObj?.Join();
            }
        }

        #endregion

        #region Private Methods.


        /// <summary>
        /// Method that starts and begins listening the WCF host service
        /// </summary>
        private void StartHost(object param)
        {
            // Unboxes a copy of the arguments, so SetReadyFlag clears only this copy's event
            // reference.
            ThreadParameters threadParameters = (ThreadParameters)param;
            // Restores the caller's logging context for the whole life of the worker.
            using (new Log4NetRuntimeContextScope(threadParameters.Context))
            {
                Proxy.Logging.Logger.DoLog($"ThreadedCallbackHost [{Thread.CurrentThread.ManagedThreadId}] ({threadParameters.SvcInterface}) starting");

                ServiceHost serviceHost = null;

                try
                {
                    // Can any of the listenUrisAndEndpoints be null or empty?
                    var containsNullListenUri = false;
                    // One null or empty listen URI is enough to take the configuration-based path
                    // below for the whole set.
                    foreach (string listenUri in threadParameters.ListenUrisAndEndpoints.Keys)
                    {
                        if (string.IsNullOrEmpty(listenUri))
                        {
                            containsNullListenUri = true;
                            break;
                        }
                    }

                    // do we need to go through possibly a port sharing endpoint?
                    if ((threadParameters.ListenUrisAndEndpoints.Count == 0) || containsNullListenUri)
                    {
                        // Without usable listen URIs, the host is built from the type or instance
                        // alone and keeps the endpoints it gets from configuration; no endpoints
                        // are added in code and no port retry happens.
                        lock (_hostLock)
                        {
                            if (threadParameters.ServiceImplementation == null)
                            {
                                _host = new ServiceHost(threadParameters.SvcClass);
                            }
                            else
                            {
                                _host = new ServiceHost(threadParameters.ServiceImplementation);
                            }

                            serviceHost = _host;
                        }

                        // Passes 10000 for each of the helper's three throttling values.
                        EndpointHelper.ApplyThrottlingBehavior(serviceHost.Description, 10000, 10000, 10000);

                        ServiceDebugBehavior serviceDebugBehavior = new ServiceDebugBehavior()
                        {
                            IncludeExceptionDetailInFaults = false,
                            HttpHelpPageEnabled = true
                        };

                        // Any existing debug behavior is removed first, because a behavior
                        // collection holds only one of each type.
                        serviceHost.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();
                        serviceHost.Description.Behaviors.Add(serviceDebugBehavior);

                        if (threadParameters.ApplyWellKnownApplicationBehavior)
                        {
                            EndpointHelper.AddWellKnownApplicationBehavior(serviceHost.Description.Endpoints);
                        }

                        // Handlers are attached before opening, so a fault during or after the
                        // open is logged.
                        SetupHostEvents(serviceHost);
                        EndpointHelper.OpenServiceHost(serviceHost, ThreadedCallbackHost.LogServiceHostInfo);
                    }
                    else
                    {
                        // Explicit-endpoint path: it builds a host, adds one endpoint per listen
                        // URI and opens it. If the address is taken, it picks new ports and
                        // retries.
                        bool opened = false;
                        int numOfRetries = 0;
                        Exception ex = null;

                        var listenUrisAndEndpoints = threadParameters.ListenUrisAndEndpoints;
                        // Records the listen URIs actually used in the current attempt, after any
                        // adjustment, so a retry can derive the next ports from them.
                        var originalListenUrisAndEndpoints = new Dictionary<string, string>(listenUrisAndEndpoints.Count);
                        Mutex namedMutex = null;
                        try
                        {
                            // The mutex is held across all open attempts and is handed back to
                            // ReleaseMutex in the finally block on success, failure or abort.
                            namedMutex = EndpointHelper.GetMutex(MutexName);
                            // Allows at most ten attempts. Each failure that is allowed a retry
                            // adds one to numOfRetries, so after the tenth failure the loop ends
                            // with opened still false.
                            while ((!opened) && (numOfRetries < 10))
                            {
                                string updatedListenUri = string.Empty;

                                try
                                {
                                    lock (_hostLock)
                                    {
                                        if (threadParameters.ServiceImplementation == null)
                                        {
                                            // A new host is built on each attempt, because a host
                                            // that failed to open cannot be opened again.
                                            _host = new ServiceHost(threadParameters.SvcClass);
                                        }
                                        else
                                        {
                                            _host = new ServiceHost(threadParameters.ServiceImplementation);
                                        }

                                        serviceHost = _host;
                                        // Endpoints loaded from configuration are cleared, so only
                                        // the endpoints added below are used.
                                        _host.Description.Endpoints.Clear();
                                        ServiceDebugBehavior serviceDebugBehavior = new ServiceDebugBehavior()
                                        {
                                            IncludeExceptionDetailInFaults = false,
                                            HttpHelpPageEnabled = true
                                        };

                                        _host.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();
                                        _host.Description.Behaviors.Add(serviceDebugBehavior);

                                        ServiceSecurityParameters securParams = threadParameters.SecurityParameters;

                                        foreach (var pair in listenUrisAndEndpoints)
                                        {
                                            // True when AllowDifferentPort is unset or true. Only
                                            // then can the URI be rewritten for port-sharing
                                            // behaviour, and only when port sharing is off.
                                            if ((threadParameters.AllowDifferentPort.HasValue &&
                                                 threadParameters.AllowDifferentPort.Value) ||
                                                (!threadParameters.AllowDifferentPort.HasValue))
                                            {
                                                // check to see if we have port-sharing behaviour UNLESS port-sharing is enabled
                                                if (!threadParameters.PortSharingEnabled)
                                                {
                                                    updatedListenUri = EndpointHelper.AdjustEndpointTcpPortSharing(pair.Key, false);
                                                }
                                                else
                                                {
                                                    updatedListenUri = pair.Key;
                                                }
                                            }
                                            else
                                            {
                                                updatedListenUri = pair.Key;
                                            }

                                            // When no security parameters are given, this is false
                                            // and no certificate is set.
                                            bool useCertificate = securParams?.UseCertificate ?? false;
                                            System.ServiceModel.Channels.Binding binding;
                                            if (threadParameters.Binding != null)
                                            {
                                                // If someone passed the binding we should use it
                                                binding = threadParameters.Binding;
                                            }
                                            else
                                            {
                                                // Will default to TCP unless the namedpipe "endpoint" string regex passes.                                                            
                                                binding = EndpointHelper.CreateBindingFromEndpointString(updatedListenUri,
                                                    null, TimeSpan.FromHours(1.0), TimeSpan.FromHours(1.0),
                                                    TimeSpan.FromHours(5.0), TimeSpan.FromHours(1.0),
                                                    threadParameters.Reliable, false,
                                                    threadParameters.PortSharingEnabled,
                                                    EndpointHelper.TcpListenBackLogSize, useCertificate, false);
                                            }

                                            // With an address, the endpoint listens on
                                            // updatedListenUri but is addressed by pair.Value;
                                            // without one, the listen URI is also the address.
                                            if (pair.Value != null)
                                            {
                                                _host.AddServiceEndpoint(threadParameters.SvcInterface, binding, pair.Value,
                                                    new Uri(updatedListenUri));
                                            }
                                            else
                                            {
                                                _host.AddServiceEndpoint(threadParameters.SvcInterface, binding,
                                                    updatedListenUri);
                                            }
                                            
                                            if (useCertificate)
                                            {
                                                // This sets the service credential for the whole
                                                // host, so it is repeated for each endpoint with the
                                                // same values.
                                                _host.Credentials.ServiceCertificate.SetCertificate(
                                                    securParams.CertificateStoreLocation,
                                                    securParams.CertificateStoreName, securParams.CertificateFindType,
                                                    securParams.CertificateValue);
                                            }
                                            // Dictionary.Add throws ArgumentException if two pairs
                                            // end up with the same listen URI after adjustment.
                                            originalListenUrisAndEndpoints.Add(updatedListenUri, pair.Value);
                                        }
                                    }

                                    SetupHostEvents(serviceHost);
                                    // Opens with service host info logging forced on; the
                                    // configuration-based path uses the LogServiceHostInfo setting
                                    // instead.
                                    EndpointHelper.OpenServiceHost(serviceHost, true);
                                    opened = true;
                                    ex = null;
                                }
                                catch (ThreadAbortException)
                                {
                                    CleanupHostEvents(serviceHost);
                                }
                                catch (Exception newEx) when (newEx is AddressAlreadyInUseException || newEx is CommunicationException || newEx is InvalidOperationException)
                                {
                                    // There is no retry, and the exception goes straight out, when
                                    // port sharing is on with TcpPortSharingPortBandwidth of 1,
                                    // when AllowDifferentPort is explicitly false, or when the
                                    // attempt failed before any endpoint was recorded.
                                    if (!(
                                              (threadParameters.PortSharingEnabled &&
                                              EndpointHelper.TcpPortSharingPortBandwidth == 1) ||
                                              (threadParameters.AllowDifferentPort.HasValue &&
                                              !threadParameters.AllowDifferentPort.Value) ||
                                              originalListenUrisAndEndpoints.Count == 0))
                                    {
                                        // Each retry counts toward the limit of ten.
                                        numOfRetries += 1;

                                        // This is the same Dictionary instance the caller passed
                                        // to Start, so the caller sees it refilled with the new
                                        // URIs.
                                        listenUrisAndEndpoints.Clear();

                                        foreach (KeyValuePair<string, string> kvp in originalListenUrisAndEndpoints)
                                        {
                                            // This is looked up before the new port is chosen, and
                                            // only goes into the warning log.
                                            string applicationDetailsForUsedPort =
                                                EndpointHelper.GetApplicationDetailsForUsedPort(kvp.Key);
                                            string tmpUri = kvp.Key;

                                            ex = newEx;

                                            // Each new URI starts from its own kvp.Key.
                                            updatedListenUri = EndpointHelper.IncrementPortNumber(kvp.Key, 1);

                                            // Starts from the URI with its port moved on by the
                                            // step of 1 and asks the helper for the next available
                                            // endpoint string. Each recorded URI is moved on
                                            // separately, so several endpoints all move to new
                                            // ports.
                                            updatedListenUri = EndpointHelper.GetNextAvailablePortEndpointString(updatedListenUri,
                                                threadParameters.PortSharingEnabled);

                                            Proxy.Logging.Logger.DoLog(Logger.LogLevel.Warn,
                                                "ThreadedCallbackHost.StartHost() got AddressAlreadyInUseException for {0}, will retry with {1}. Application Details for used port: {2}",
                                                tmpUri,
                                                updatedListenUri,
                                                applicationDetailsForUsedPort);

                                            listenUrisAndEndpoints.Add(updatedListenUri, kvp.Value);
                                        }
                                        // Cleared so the next attempt records only what it
                                        // actually uses.
                                        originalListenUrisAndEndpoints.Clear();

                                        // Clean up here.
                                        CleanupHostEvents(serviceHost);
                                    }
                                    else
                                    {
                                        throw;
                                    }
                                }
                            }

                            // ex holds the last failure that got a retry. If all ten attempts
                            // failed, that failure is rethrown to the outer handler, which records
                            // it as the start error.
                            if ((ex != null) && (!opened))
                            {
                                throw ex;
                            }
                        }
                        catch (ThreadAbortException)
                        {
                            // On thread abort, the handlers are detached and the abort goes on;
                            // the finally block still releases the mutex.
                            CleanupHostEvents(serviceHost);
                            throw;
                        }
                        finally
                        {
                            EndpointHelper.ReleaseMutex(namedMutex);
                        }

                    }

                    // The thread is named only after a successful start, using the first
                    // endpoint's address, so debugger and log output can identify the worker.
                    if ((serviceHost != null) && (serviceHost.Description.Endpoints.Count > 0))
                    {
                        string threadName = serviceHost.Description.Endpoints[0].Address.ToString();
                        string svcInterfaceName = threadParameters.SvcInterface.Name;
                        Thread.CurrentThread.Name = $"OIB Worker: {svcInterfaceName} *Endpoint*: {threadName}";
                    }
                }
                catch (ThreadAbortException)
                {
                    // Someone has done a Thread.Abort in us!!!
                    CleanupHostEvents(serviceHost);
                }
                catch (Exception ex)
                {
                    // something nasty happened - we need to know about it
                    if (!_abortRequested)
                    {
                        Proxy.Logging.Logger.DoLog(Proxy.Logging.Logger.LogLevel.Error, "Service Callback initialization error for Service {0} : {1}", EndpointHelper.GetServiceHostInfo(serviceHost), ex);
                        // This is what the caller reads through ExceptionOnStartHost after the
                        // ready event fires; it is left null when the failure came during Kill.
                        _exceptionOnStart = ex;
                    }

                    CleanupHostEvents(serviceHost);
                    // Tears down the partly built host. The return below ends the thread without
                    // entering the monitoring loop, though the finally block still sets the ready
                    // event.
                    serviceHost?.Abort();
                    return;
                }
                finally
                {
                    // we need to signal whoever started us that we've finished (and failed if there was an exception)
                    // so don't put this in the try block as we don't want to swallow thread dies
                    threadParameters.SetReadyFlag();
                }

                try
                {
                    // Starts as Faulted, so the first poll logs any other state, normally Opened;
                    // a host already faulted at that point is not logged until its state changes.
                    CommunicationState currentState = CommunicationState.Faulted;
                    while (!_abortRequested)
                    {
                        // A poll interval of 100 ms, which bounds how long Kill's Join waits after
                        // it sets _abortRequested.
                        Thread.Sleep(100);
                        if (!_abortRequested && serviceHost != null)
                        {
                            // Logs only transitions, not every poll.
                            if (serviceHost.State != currentState)
                            {
                                try
                                {
                                    currentState = serviceHost.State;
                                    switch (currentState)
                                    {
                                        case CommunicationState.Created:
                                        case CommunicationState.Opening:
                                        case CommunicationState.Opened:
                                        {
                                            Proxy.Logging.Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + serviceHost.State);
                                            break;
                                            }
                                        default:
                                        {
                                            // Closing, Closed and Faulted are logged at Warn
                                            // unless Kill is shutting the host down, in which case
                                            // they are logged at Debug.
                                            Proxy.Logging.Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + currentState, _aborting ? Logger.LogLevel.Debug : Logger.LogLevel.Warn);
                                            break;
                                            }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                    }

                    // We are either exiting, or host is gone
                    Proxy.Logging.Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting",
                        Logger.LogLevel.Debug);
                }
                catch (ThreadAbortException)
                {
                    // nothing to do
                    return;
                }
                catch (Exception ex)
                {
                    // A failure while logging the error is swallowed so the worker thread still
                    // ends quietly.
                    try
                    {
                        Proxy.Logging.Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting because it got exception while in processing loop: " + ex, Logger.LogLevel.Error);
                    }
                    catch
                    {
                    }
                    return;
                }
            }
        }

        #endregion Private methods

        /// <summary>
        /// Attached by SetupHostEvents and detached by CleanupHostEvents. It logs the current
        /// listen URIs, which are empty once Kill has cleared _host.
        /// </summary>
        private void HostOnClosed(object sender, EventArgs eventArgs)
        {
            Proxy.Logging.Logger.DoLog(ThreadedCallbackHost.LogServiceHostInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "ThreadedCallbackHost.HostOnClosed(): Host on '{0}' was closed.", ExtensionMethods.Log(ListenUrisAndEndpoints));
        }

        private void HostOnFaulted(object sender, EventArgs e)
        {
            Proxy.Logging.Logger.DoLog(ThreadedCallbackHost.LogServiceHostInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "ThreadedCallbackHost.HostOnFaulted(): Host on '{0}' was faulted.", ExtensionMethods.Log(ListenUrisAndEndpoints));
        }

        /// <summary>
        /// Accepts null for hosts that were never built; removing a handler that is not attached
        /// has no effect.
        /// </summary>
        private void CleanupHostEvents(ServiceHostBase host)
        {
            if (host != null)
            {
                host.Closed -= HostOnClosed;
                host.Faulted -= HostOnFaulted;
            }
        }

        /// <summary>
        /// Called just before each open; every failed retry detaches the handlers again, so each
        /// host instance gets one set.
        /// </summary>
        private void SetupHostEvents(ServiceHostBase host)
        {
            if (host != null)
            {
                host.Closed += HostOnClosed;
                host.Faulted += HostOnFaulted;
            }
        }

        /// <summary>
        /// Exceptions while building the text are swallowed, so diagnostics never throw, and
        /// whatever was appended before the failure is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormat("ListenUrisAndEndpoints: '{0}', ", ExtensionMethods.Log(ListenUrisAndEndpoints));
                builder.AppendFormat("ManagedThreadId: {0}, ", ManagedThreadId);
                builder.AppendFormat("ClientId: {0}", ClientId);
            }
            catch (Exception)
            {
            }
            return builder.ToString();
        }
    }

}
