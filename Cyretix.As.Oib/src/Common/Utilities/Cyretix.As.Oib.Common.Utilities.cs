/*
 * Runs one WCF ServiceHost on its own background thread and keeps that thread alive until Kill is
 * called. A Start overload packs its arguments into a ThreadParameters value and starts the thread
 * on StartHost. StartHost builds and opens the host, records any startup exception, and then sets
 * the caller's ready event whether or not the open worked. With explicit listen URIs, opening is
 * retried on other ports under a named mutex; with none, the host keeps the endpoints its
 * constructor supplies. After a good start the thread polls the host state every 100 ms until Kill
 * closes the host, sets the abort flag and joins the thread.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;

namespace Cyretix.As.Oib.Common.Utilities
{
    internal class WorkerHost
    {
        /// <summary>
        /// Created in both constructors and started at most once, since a .NET Thread throws
        /// ThreadStateException on a second Start; so each WorkerHost hosts one service for its
        /// lifetime.
        /// </summary>
        private readonly Thread _threadObj;
        /// <summary>
        /// Guards only the _host reference: readers copy it under the lock and then work on the
        /// copy outside it.
        /// </summary>
        private readonly object _hostLock = new object();
        /// <summary>
        /// Set by Kill to end the polling loop in StartHost, and read in StartHost's error path so
        /// that a failure caused by a requested shutdown is not stored or logged as an error.
        /// </summary>
        private volatile bool _abortRequested;
        /// <summary>
        /// Set by Kill before closing the host so the polling loop logs the resulting non-open
        /// state at Info rather than Warn.
        /// </summary>
        private volatile bool _aborting;
        /// <summary>
        /// Written by StartHost only when startup fails without an abort request; callers read it
        /// through ExceptionOnStartHost after the ready event is set.
        /// </summary>
        private Exception _exceptionOnStart;
        private ServiceHost _host;
        internal string ClientId {get;} = string.Empty;
        /// <summary>
        /// Passed to EndpointHelper.GetMutex around the port-retry loop; the Global\ prefix puts a
        /// Windows named object in the namespace shared by all sessions.
        /// </summary>
        private const string MutexName = "Global\\1C96E559-F435-4738-B62E-DB0786967774_PortNumberMutex";

        /// <summary>
        /// Carries every Start argument to the worker thread as one object, because Thread.Start
        /// passes a single parameter; it is boxed there and unboxed into a local copy in StartHost.
        /// </summary>
        private struct ThreadParameters
        {
            internal readonly Dictionary<string, string> ListenUrisAndEndpoints;
            internal readonly Type SvcClass;
            internal readonly Type SvcInterface;
            internal readonly bool PortSharingEnabled;
            /// <summary>
            /// Null and true both let StartHost adjust each URI with AdjustEndpointTcpPortSharing
            /// and move to another port on conflict; only false keeps the URI exactly as given and
            /// makes conflicts fatal.
            /// </summary>
            internal readonly bool? AllowDifferentPort;
            /// <summary>
            /// When non-null the host is built around this instance; otherwise around SvcClass.
            /// </summary>
            internal readonly object ServiceImplementation;
            /// <summary>
            /// When null, StartHost builds a binding for each endpoint from its URI.
            /// </summary>
            internal readonly Binding Binding;
            internal readonly bool Reliable;
            internal readonly bool ApplyWellKnownApplicationBehavior;
            internal readonly ServiceSecurityParameters SecurityParameters;
            private ManualResetEvent _readyFlag;

            /// <summary>
            /// Used when the host is built from a type and each endpoint gets a binding built from
            /// its own URI.
            /// </summary>
            internal ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
                : this(listenUrisAndEndpoints, null, null, serviceClass, serviceInterface, readyFlag, portSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
            {
            }

            /// <summary>
            /// Used when the host must wrap an existing service instance.
            /// </summary>
            internal ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints, object serviceImplementation, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
               : this(listenUrisAndEndpoints, null, serviceImplementation, null, serviceInterface, readyFlag, portSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
            {
            }

            /// <summary>
            /// Used when one caller-supplied binding should serve every endpoint.
            /// </summary>
            internal ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints, Binding binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
                : this(listenUrisAndEndpoints, binding, null, serviceClass, serviceInterface, readyFlag, portSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
            {
            }

            /// <summary>
            /// All public constructors end here; exactly one of serviceImplementation and
            /// serviceClass is expected to be set, and StartHost checks only serviceImplementation
            /// to choose between them.
            /// </summary>
            private ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints, Binding binding, object serviceImplementation, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
            {
                ListenUrisAndEndpoints = listenUrisAndEndpoints;
                ServiceImplementation = serviceImplementation;
                Binding = binding;
                SvcClass = serviceClass;
                SvcInterface = serviceInterface;
                _readyFlag = readyFlag;
                PortSharingEnabled = portSharingEnabled;
                AllowDifferentPort = allowDifferentPort;
                Reliable = reliable;
                ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
                SecurityParameters = parameters;
            }

            /// <summary>
            /// Sets the event at most once per copy and then drops the reference; StartHost calls
            /// it from a finally block so a waiting caller is released on success, failure or abort
            /// alike.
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

        internal WorkerHost()
        {
            // Background so a running host thread does not keep the process alive on exit.
            _threadObj = new Thread(StartHost)
            {
                IsBackground = true
            };
        }

        /// <summary>
        /// Same as the default constructor but records a client id that appears only in ToString.
        /// </summary>
        internal WorkerHost(string clientId)
        {
            ClientId = clientId;
            _threadObj = new Thread(StartHost)
            {
                IsBackground = true
            };
        }

        /// <summary>
        /// Listen URI of the first endpoint of the current host, or an empty string before the host
        /// exists, after Kill, or when it has no endpoints.
        /// </summary>
        internal string ListenUri
        {
            get
            {
                lock (_hostLock)
                {
                    var host = _host;
                    if (host?.Description != null && host.Description.Endpoints.Count > 0)
                    {
                        return host.Description.Endpoints[0].ListenUri.ToString();
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Snapshot of the current host's endpoints, keyed by listen URI with the endpoint address
        /// as value; it is empty when there is no host. Dictionary.Add throws if two endpoints
        /// share a listen URI.
        /// </summary>
        internal Dictionary<string, string> ListenUrisAndEndpoints
        {
            get
            {
                // A new dictionary per call, so callers can change it without touching the host.
                Dictionary<string, string> ret = new Dictionary<string, string>();
                ServiceHost host;
                lock (_hostLock)
                {
                    host = _host;
                }
                if (host != null)
                {
                    foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                    {
                        ret.Add(endpoint.ListenUri.ToString(), endpoint.Address.ToString());
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Meaningful only after the ready event passed to Start has been set, because StartHost
        /// stores the exception before setting it.
        /// </summary>
        internal Exception ExceptionOnStartHost
        {
            get { return _exceptionOnStart; }
        }

        internal int ManagedThreadId
        {
            get
            {
                if (_threadObj != null)
                {
                    return _threadObj.ManagedThreadId;
                }
                return -1;
            }
        }

        /// <summary>
        /// Each overload returns as soon as the thread is started; the caller waits on readyFlag
        /// and then checks ExceptionOnStartHost to learn whether the host opened.
        /// </summary>
        internal void Start(Dictionary<string, string> listenUrisAndEndpoints, Binding binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
        {
            if (_threadObj != null)
            {
                _threadObj.Start(new ThreadParameters(listenUrisAndEndpoints, binding, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
            }
        }

        internal void Start(Dictionary<string, string> listenUrisAndEndpoints, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
        {
            if (_threadObj != null)
            {
                _threadObj.Start(new ThreadParameters(listenUrisAndEndpoints, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
            }
        }

        internal void Start(Dictionary<string, string> listenUrisAndEndpoints, object serviceImplementation, Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
        {
            if (_threadObj != null)
            {
                _threadObj.Start(new ThreadParameters(listenUrisAndEndpoints, serviceImplementation, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
            }
        }

        /// <summary>
        /// Stops the host and the worker thread and blocks until the thread ends; a zero span means
        /// a one-second close timeout.
        /// </summary>
        internal void Kill(TimeSpan span)
        {
            ServiceHost host;
            lock (_hostLock)
            {
                host = _host;
            }
            if (host != null)
            {
                // Handlers come off first so this deliberate close is not logged as an unexpected
                // Closed or Faulted event.
                host.Closed -= HostOnClosed;
                host.Faulted -= HostOnFaulted;
            }

            // A thread that has already finished, or was never started, needs no shutdown, so the
            // abort flag is not set here.
            if (_threadObj != null && !_threadObj.IsAlive)
            {
                return;
            }

            if (host != null)
            {
                try
                {
                    _aborting = true;
                    if (span == TimeSpan.Zero)
                    {
                        span = TimeSpan.FromSeconds(1);
                        Proxy.Logging.Logger.DoLog(Proxy.Logging.Logger.LogLevel.Info, "WorkerHost().Kill called for host: " + EndpointHelper.GetServiceHostInfo(host));
                    }
                    else
                    {
                        Proxy.Logging.Logger.DoLog(Proxy.Logging.Logger.LogLevel.Info, "WorkerHost({0}).Kill called for host: {1}", span, EndpointHelper.GetServiceHostInfo(host));
                    }
                    try
                    {
                        // A graceful close that waits up to span; if it throws, Abort tears the
                        // host down at once.
                        host.Close(span);
                    }
                    catch (Exception)
                    {
                        host.Abort();
                    }
                }
                catch (Exception ex)
                {
                    Proxy.Logging.Logger.DoLog("WorkerHost.Kill: m_host.Abort() got Exception: " + ex, Proxy.Logging.Logger.LogLevel.Debug);
                }
            }
            // Set after the close so the polling loop, which checks it every 100 ms, exits and
            // lets Join return.
            _abortRequested = true;

            if (_threadObj != null)
            {
                Proxy.Logging.Logger.DoLog("Setting m_host to null: threadId: {0}", this._threadObj.ManagedThreadId);
                lock (_hostLock)
                {
                    _host = null;
                }
                // Join has no timeout, so it also waits for a StartHost open still in progress to
                // finish.
                _threadObj?.Join();
            }
        }

        /// <summary>
        /// Thread entry point. It builds and opens the host, always releases the ready event, and
        /// on success stays in a polling loop until Kill sets _abortRequested.
        /// </summary>
        private void StartHost(object param)
        {
            ThreadParameters threadParameters = (ThreadParameters)param;
            Proxy.Logging.Logger.DoLog(string.Format("ThreadedCallbackHost [{0}] ({1}) starting", Thread.CurrentThread.ManagedThreadId, threadParameters.SvcInterface));
            ServiceHost newHost = null;
            try
            {
                // See if any of the listenUris is empty.
                bool createHost = false;
                // A null or empty key anywhere in the map switches to the configuration branch
                // below, even if other keys are filled in.
                foreach (string uri in threadParameters.ListenUrisAndEndpoints.Keys)
                {
                    if (string.IsNullOrEmpty(uri))
                    {
                        createHost = true;
                        break;
                    }
                }
                // if the listenUris or endpoints are empty, then create the host
                if ((threadParameters.ListenUrisAndEndpoints.Count == 0) || createHost)
                {
                    lock (_hostLock)
                    {
                        // In this branch endpoints are not added by hand; the host keeps whatever
                        // its constructor supplies, which in WCF comes from the application
                        // configuration.
                        _host = (threadParameters.ServiceImplementation == null)
                                    ? new ServiceHost(threadParameters.SvcClass)
                                    : new ServiceHost(threadParameters.ServiceImplementation);
                        newHost = _host;
                    }
                    EndpointHelper.ApplyThrottlingBehavior(newHost.Description, 10000, 10000, 10000);
                    ServiceDebugBehavior debugBehavior = new ServiceDebugBehavior
                    {
                        IncludeExceptionDetailInFaults = false,
                        HttpHelpPageEnabled = true
                    };
                    // Behaviors is keyed by type and Add throws when a behavior of that type is
                    // already present, so any configured ServiceDebugBehavior is removed first.
                    newHost.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();
                    newHost.Description.Behaviors.Add(debugBehavior);
                    if (threadParameters.ApplyWellKnownApplicationBehavior)
                    {
                        EndpointHelper.AddWellKnownApplicationBehavior(newHost.Description.Endpoints);
                    }
                    SetupHostEvents(newHost);
                    EndpointHelper.OpenServiceHost(newHost, true);
                }
                else
                {
                    bool portSharingEnabled = threadParameters.PortSharingEnabled;
                    bool openedSuccessfully = false;
                    int retryCount = 0;
                    // Same dictionary instance as the caller's, so the port changes made on retry
                    // below are visible in the caller's map.
                    Dictionary<string, string> newListenUrisAndEndpoints = threadParameters.ListenUrisAndEndpoints;
                    // Records the URIs actually used in the current attempt, after any port
                    // adjustment; the retry path builds the next attempt's URIs from it.
                    Dictionary<string, string> listenUrisAndEndpointsWithNoEmptyString = new Dictionary<string, string>(newListenUrisAndEndpoints.Count);
                    Exception lastException = null;
                    Mutex openPortMutex = null;
                    try
                    {
                        openPortMutex = EndpointHelper.GetMutex(MutexName); // Protect port # currently being tried
                        // At most 10 attempts; each builds a brand-new host, because a host whose
                        // open failed cannot be reopened.
                        while (!openedSuccessfully && retryCount < 10)
                        {
                            string endpointUri = string.Empty;
                            try
                            {
                                lock (_hostLock)
                                {
                                    _host = (threadParameters.ServiceImplementation == null)
                                                    ? new ServiceHost(threadParameters.SvcClass)
                                                    : new ServiceHost(threadParameters.ServiceImplementation);
                                    newHost = _host;
                                    // Cleared so the host exposes only the endpoints added below
                                    // and none from configuration.
                                    _host.Description.Endpoints.Clear();
                                    ServiceDebugBehavior debugBehavior = new ServiceDebugBehavior
                                    {
                                        IncludeExceptionDetailInFaults = false,
                                        HttpHelpPageEnabled = true
                                    };
                                    _host.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();
                                    _host.Description.Behaviors.Add(debugBehavior);
                                    ServiceSecurityParameters securityParams = threadParameters.SecurityParameters;
                                    // add one or more endpoints - note that only TCP format addresses support port pooling
                                    foreach (KeyValuePair<string, string> kvp in newListenUrisAndEndpoints)
                                    {
                                        if (((threadParameters.AllowDifferentPort != null) && threadParameters.AllowDifferentPort.Value) ||
                                            (threadParameters.AllowDifferentPort == null))
                                        {
                                            // Runs when AllowDifferentPort is null or true.
                                            endpointUri = EndpointHelper.AdjustEndpointTcpPortSharing(kvp.Key);
                                        }
                                        else
                                        {
                                            endpointUri = kvp.Key;
                                        }
                                        bool useCertificate = securityParams?.UseCertificate ?? false;
                                        Binding bindingToUse;
                                        if (threadParameters.Binding != null)
                                        {
                                            bindingToUse = threadParameters.Binding;
                                        }
                                        else
                                        {
                                            // For all intents and purposes, the connection doesn't need to be secure since this connection will never leave the
							                // box.  Specifying secure, assuming this is a connection not only fails due to not having credentials properly setup (wouldn't work on
							                // any user);  even if it did work for a developer user, it would performance limit us to around 500 ops/sec (easily 20X limit).
							                // Because the application developers who use this won't care about all the headaches they'd have if we specified certificates,
							                // and because we want the highest possible performance, we'll specify no message security (and who cares about transport stream
							                // security since the communications won't leave the local box).
							                // NOTE:  except of course if the certificates are specified before creating this class.
							                bindingToUse = EndpointHelper.CreateBindingFromEndpointString(endpointUri, null, TimeSpan.FromHours(1),
                                                                                                         TimeSpan.FromHours(1), TimeSpan.FromHours(5),
                                                                                                         TimeSpan.FromHours(1), threadParameters.Reliable,
                                                                                                         false, portSharingEnabled, EndpointHelper.TcpListenBackLogSize,
                                                                                                          useCertificate, false);
                                        }
                                        if (kvp.Value != null)
                                        {
                                            // With a value, the value becomes the endpoint address
                                            // and the adjusted URI the physical listen address;
                                            // without one, the adjusted URI serves as both.
                                            _host.AddServiceEndpoint(threadParameters.SvcInterface, bindingToUse, kvp.Value, new Uri(endpointUri));
                                        }
                                        else
                                        {
                                            _host.AddServiceEndpoint(threadParameters.SvcInterface, bindingToUse, endpointUri);
                                        }
                                        if (useCertificate)
                                        {
                                            // Applied after each endpoint, so with several
                                            // endpoints the last call sets the certificate the
                                            // host uses.
                                            _host.Credentials.ServiceCertificate.SetCertificate(securityParams.CertificateStoreLocation, securityParams.CertificateStoreName, securityParams.CertificateFindType, securityParams.CertificateValue);
                                        }
                                        // Add throws ArgumentException when two entries adjust to
                                        // the same URI; this is caught only by the outer handler
                                        // and ends startup.
                                        listenUrisAndEndpointsWithNoEmptyString.Add(endpointUri, kvp.Value);
                                    }
                                }
                                SetupHostEvents(newHost);
                                EndpointHelper.OpenServiceHost(newHost, true);
                                // Reached only when OpenServiceHost returned without throwing;
                                // clearing lastException keeps the check after the loop from
                                // rethrowing an earlier attempt's error.
                                openedSuccessfully = true;
                                lastException = null;
                            }
                            catch (ThreadAbortException)
                            {
                                // A Thread.abort was done on this host thread - so perform cleanup.
                                CleanupHostEvents(newHost);
                            }
                            catch (Exception ex) when (ex is AddressAlreadyInUseException || ex is CommunicationException ||
                                                       ex is InvalidOperationException)
                            {
                                // A Thread.abort called within the open on another thread will cause this exception to occur (InvalidOperationException).
                                if (portSharingEnabled ||
                                    ((threadParameters.AllowDifferentPort != null) && (threadParameters.AllowDifferentPort.Value == false)) ||
                                    listenUrisAndEndpointsWithNoEmptyString.Count == 0)
                                {
                                    throw; // Can't deal with these when the port sharing is enabled since the address has to be exactly the same as well as we don't want to override
                                    //   a possible security requirement of using a specific port - so throw the exception here.
                                }
                                // Clear out the old list and use this new one
                                newListenUrisAndEndpoints.Clear();
                                // Each endpoint recorded in the failed attempt is moved to a new
                                // port for the next attempt, not only the one that clashed.
                                foreach (KeyValuePair<string, string> kvp in listenUrisAndEndpointsWithNoEmptyString)
                                {
                                    string appDetails = EndpointHelper.GetApplicationDetailsForUsedPort(kvp.Key);
                                    string existingEndpointUri = kvp.Key;

                                    // Kept so that, if all 10 attempts fail, the last conflict is
                                    // what gets thrown after the loop.
                                    lastException = ex; // Capture as we will retry for a bit
                                    endpointUri = EndpointHelper.IncrementPortNumber(kvp.Key, 1);
                                    endpointUri = EndpointHelper.GetNextAvailablePortEndpointString(endpointUri, false); // let's get one that is likely available anyway
                                    Proxy.Logging.Logger.DoLog(Proxy.Logging.Logger.LogLevel.Warn,
                                                        "ThreadedCallbackHost.StartHost() got AddressAlreadyInUseException for {0}, will retry with {1}. Application Details for used port: {2}",
                                                        existingEndpointUri, endpointUri, appDetails);
                                    newListenUrisAndEndpoints.Add(endpointUri, kvp.Value);
                                }
                                // Emptied so the next attempt records only its own URIs.
                                listenUrisAndEndpointsWithNoEmptyString.Clear();
                                // Host is faulted due to the endpoint not working, so go and open again.
                                CleanupHostEvents(newHost);
                            }
                            retryCount++;
                        }
                        // True only when the loop ran out of attempts on conflicts; other
                        // exceptions have already left the loop.
                        if (lastException != null && (!openedSuccessfully))
                        {
                            throw lastException; // we had an exception and were unsuccessful after retries
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // A Thread.abort was done on this host thread - so perform cleanup.
                        CleanupHostEvents(newHost);
                    }
                    finally
                    {
                        // Runs on success, failure and abort, so the mutex held across the whole
                        // retry loop is always handed back.
                        EndpointHelper.ReleaseMutex(openPortMutex);
                    }
                }
                if (newHost != null)
                {
                    if (newHost.Description.Endpoints.Count > 0)
                    {
                        // The thread name shows the interface and the first endpoint address so
                        // the worker can be found in a debugger or thread dump.
                        string newListenUri = newHost.Description.Endpoints[0].Address.ToString();
                        string threadNameInterface = threadParameters.SvcInterface.Name;
                        Thread.CurrentThread.Name = "OIB Worker: " + threadNameInterface + " *Endpoint*: " + newListenUri;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                CleanupHostEvents(newHost);
            }
            catch (Exception ex)
            {
                // A failure during Kill is expected, so it is neither logged as an error nor
                // reported through ExceptionOnStartHost.
                if (!_abortRequested)
                {
                    Proxy.Logging.Logger.DoLog(Proxy.Logging.Logger.LogLevel.Error, "Service Callback initialization error for Service {0} : {1}", EndpointHelper.GetServiceHostInfo(newHost), ex);
                    _exceptionOnStart = ex;
                }
                CleanupHostEvents(newHost);
                newHost?.Abort();
                // Returns before the polling loop, so a failed start ends the thread right after
                // the finally block sets the ready event.
                return;
            }
            finally
            {
                // Runs after _exceptionOnStart is stored, so a caller released by the event can
                // read the outcome at once.
                threadParameters.SetReadyFlag();
            }

            try
            {
                // Starts at Faulted as a sentinel so the first pass logs the current state unless
                // the host is already faulted; after that only changes are logged.
                CommunicationState state = CommunicationState.Faulted;
                while (!_abortRequested)
                {
                    Thread.Sleep(100);
                    // When there are no attached subscribers, don't check if host is being aborted because
                    // the host is not yet created
                    if (!_abortRequested && newHost != null && newHost.State != state)
                    {
                        try
                        {
                            state = newHost.State;
                            // Any state other than Created, Opening or Opened is logged at Warn,
                            // or at Info once Kill has set _aborting.
                            if (state != CommunicationState.Opening && state != CommunicationState.Opened && state != CommunicationState.Created)
                            {
                                Proxy.Logging.Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + state,
                                    _aborting ? Proxy.Logging.Logger.LogLevel.Info : Proxy.Logging.Logger.LogLevel.Warn);
                            }
                            else
                            {
                                Proxy.Logging.Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + newHost.State);
                            }
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                }
                // Reached only after Kill set _abortRequested.
                Proxy.Logging.Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting", Proxy.Logging.Logger.LogLevel.Debug);
            }
            catch (ThreadAbortException)
            {
                // ignored
            }
            catch (Exception ex)
            {
                try
                {
                    Proxy.Logging.Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting because it got exception while in processing loop: " + ex, Proxy.Logging.Logger.LogLevel.Error);
                }
                catch
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Logs the listen map of whatever host _host holds when the event fires; the map is empty
        /// if Kill has already cleared it.
        /// </summary>
        private void HostOnClosed(object sender, EventArgs eventArgs)
        {
            Proxy.Logging.Logger.DoLog(Proxy.Logging.Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnClosed(): Host on '{0}' was closed.", ListenUrisAndEndpoints.Log());
        }

        private void HostOnFaulted(object sender, EventArgs e)
        {
            Proxy.Logging.Logger.DoLog(Proxy.Logging.Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnFaulted(): Host on '{0}' was faulted.", ListenUrisAndEndpoints.Log());
        }

        /// <summary>
        /// Tolerates null because StartHost calls it before a host may exist; removing a handler
        /// that is not attached does nothing.
        /// </summary>
        private void CleanupHostEvents(ServiceHostBase host)
        {
            if (host != null)
            {
                host.Closed -= HostOnClosed;
                host.Faulted -= HostOnFaulted;
            }
        }

        private void SetupHostEvents(ServiceHostBase host)
        {
            if (host != null)
            {
                host.Closed += HostOnClosed;
                host.Faulted += HostOnFaulted;
            }
        }

        /// <summary>
        /// Any exception from the properties is swallowed so logging a WorkerHost never throws; the
        /// text built so far is still returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();
            try
            {
                ret.AppendFormat("ListenUrisAndEndpoints: '{0}', ", ListenUrisAndEndpoints.Log());
                ret.AppendFormat("ManagedThreadId: {0}, ", ManagedThreadId);
                ret.AppendFormat("ClientId: {0}", ClientId);
            }
            catch (Exception)
            {
                // ignored
            }
            return ret.ToString();
        }
    }
}
