/*
 * Runs a WCF ServiceHost on its own background thread and keeps that thread alive until Kill is
 * called. A Start overload packs its arguments into ThreadParameters and starts the thread in
 * StartHost. StartHost builds and opens the host, signals the caller's ready event whether or not
 * opening worked, and then polls the host's state to log changes. Kill closes or aborts the host,
 * sets the flag that ends the polling loop, and joins the thread. The current host in _host is
 * shared between the worker thread and callers, and every read or write of it takes _hostLock.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Text;

namespace Cyretix.As.Oib.Common.Utilities
{
    internal class WorkerHost
    {
        #region Fields (7)

        private readonly Thread _threadObj;
        private volatile bool _abortRequested;
        private volatile bool _aborting;
        private Exception _exceptionOnStart;
        private ServiceHost _host;
        /// <summary>
        /// The name is passed to EndpointHelper.GetMutex while ports are chosen and added. Its
        /// Global\ prefix puts a Windows named mutex in the machine-wide namespace, so it is shared
        /// across sessions.
        /// </summary>
        private const string MutexName = @"Global\1C96E559-F435-4738-B62E-DB0786967774_PortNumberMutex";
        private readonly object _hostLock = new object();

        #endregion Fields

        #region Properties (5)

        /// <summary>
        /// Empty unless the second constructor sets it; only ToString reads it.
        /// </summary>
        internal string ClientId { get; } = string.Empty;

        /// <summary>
        /// Carries one Start call's arguments to the worker thread. The constructors differ only in
        /// which of SvcClass, ServiceImplementation, Binding and BindingString are set; the others
        /// are null. StartHost tests ServiceImplementation and Binding against null to choose a
        /// path.
        /// </summary>
        private struct ThreadParameters
        {
            #region Fields (11)

            internal readonly List<string> AddressesList;
            internal readonly string BindingString;
            internal readonly Type SvcClass;
            internal readonly Type SvcInterface;
            internal readonly bool PortSharingEnabled;
            /// <summary>
            /// Nullable: null is treated like true when ports are adjusted and when a new port is
            /// chosen; only an explicit false keeps the given address.
            /// </summary>
            internal readonly bool? AllowDifferentPort;
            internal readonly object ServiceImplementation;
            internal readonly Binding Binding;
            internal readonly bool Reliable;
            internal readonly bool ApplyWellKnownApplicationBehavior;

            private ManualResetEvent _readyFlag;

            #endregion Fields

            #region Constructors (3)

            internal ThreadParameters(List<string> strBaseAddresses, string binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled,
                bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
            {
                AddressesList = strBaseAddresses;
                BindingString = binding;
                Binding = null;
                SvcClass = serviceClass;
                SvcInterface = serviceInterface;
                _readyFlag = readyFlag;
                PortSharingEnabled = portSharingEnabled;
                AllowDifferentPort = allowDifferentPort;
                ServiceImplementation = null;
                Reliable = reliable;
                ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
            }

            internal ThreadParameters(List<string> strBaseAddresses, string binding, object serviceImplementation, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled,
                bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
            {
                AddressesList = strBaseAddresses;
                BindingString = binding;
                Binding = null;
                ServiceImplementation = serviceImplementation;
                SvcInterface = serviceInterface;
                _readyFlag = readyFlag;
                PortSharingEnabled = portSharingEnabled;
                AllowDifferentPort = allowDifferentPort;
                SvcClass = null;
                Reliable = reliable;
                ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
            }

            internal ThreadParameters(List<string> strBaseAddresses, Binding binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag,
                bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
            {
                AddressesList = strBaseAddresses;
                Binding = binding;
                BindingString = null;
                ServiceImplementation = null;
                SvcClass = serviceClass;
                SvcInterface = serviceInterface;
                _readyFlag = readyFlag;
                PortSharingEnabled = portSharingEnabled;
                AllowDifferentPort = allowDifferentPort;
                Reliable = reliable;
                ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
            }

            #endregion Constructors

            #region Methods (1)

            /// <summary>
            /// Signals the caller's event at most once per copy. Because this is a struct, nulling
            /// the field affects only the copy StartHost unboxed; the caller's event object is the
            /// same one.
            /// </summary>
            internal void SetReadyFlag()
            {
                if (_readyFlag != null)
                {
                    _readyFlag.Set();
                    _readyFlag = null;
                }
            }

            #endregion Methods
        }

        /// <summary>
        /// Returns the first endpoint's address, or an empty string after Kill has cleared _host or
        /// before any endpoint exists.
        /// </summary>
        internal string HostAddress
        {
            get
            {
                lock (_hostLock)
                {
                    if (_host != null && _host.Description != null && _host.Description.Endpoints.Count > 0)
                        return _host.Description.Endpoints[0].Address.ToString();
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Builds a new list under _hostLock so callers can enumerate it without holding the lock.
        /// The nested lock re-enters the same monitor, which does not block.
        /// </summary>
        internal List<string> HostAddresses
        {
            get
            {
                var addresses = new List<string>();
                lock (_hostLock)
                {
                    lock (_hostLock)
                    {
                        if (_host != null)
                            foreach (var endpoint in _host.Description.Endpoints)
                                addresses.Add(endpoint.Address.ToString());
                    }
                }

                return addresses;
            }
        }

        internal Exception ExceptionOnStartHost
        {
            get { return _exceptionOnStart; }
        }

        /// <summary>
        /// -1 only when _threadObj is null.
        /// </summary>
        internal int ManagedThreadId
        {
            get { return _threadObj != null ? _threadObj.ManagedThreadId : -1; }
        }

        #endregion Properties

        #region Constructors (2)

        /// <summary>
        /// The thread is background, so it does not keep the process alive.
        /// </summary>
        internal WorkerHost()
        {
            _threadObj = new Thread(StartHost) { IsBackground = true };
        }

        internal WorkerHost(string clientId)
        {
            ClientId = clientId;
            _threadObj = new Thread(StartHost) { IsBackground = true };
        }

        #endregion Constructors

        #region Methods (8)

        /// <summary>
        /// Each overload starts the single thread created in the constructor; a second Start on the
        /// same instance makes Thread.Start throw ThreadStateException. readyFlag is set once
        /// StartHost has finished opening or failed. After that, callers check
        /// ExceptionOnStartHost.
        /// </summary>
        internal void Start(List<string> strBaseAddresses, Binding binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled,
            bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
        {
            if (_threadObj != null)
                _threadObj.Start(new ThreadParameters(strBaseAddresses, binding, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior));
        }

        internal void Start(List<string> strBaseAddresses, string binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled,
            bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
        {
            if (_threadObj != null)
                _threadObj.Start(new ThreadParameters(strBaseAddresses, binding, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior));
        }

        internal void Start(List<string> strBaseAddresses, string binding, object serviceImplementation, Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled,
            bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
        {
            if (_threadObj != null)
                _threadObj.Start(new ThreadParameters(strBaseAddresses, binding, serviceImplementation, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior));
        }

        /// <summary>
        /// A zero span aborts the host at once. Any other span tries a graceful Close within that
        /// time and aborts if Close throws. Any exception from closing is logged at Debug and does
        /// not stop the rest of the shutdown.
        /// </summary>
        internal void Kill(TimeSpan span)
        {
            ServiceHost host;
            lock (_hostLock)
                host = _host;

            if (host != null)
            {
                // Unhooked before closing, so that this shutdown is not reported by the Closed and
                // Faulted handlers.
                host.Closed -= HostOnClosed;
                host.Faulted -= HostOnFaulted;
            }

            // A thread that has exited, or was never started, is left alone; the handlers are
            // already unhooked by then.
            if ((_threadObj != null) && (_threadObj.IsAlive == false))
                return;

            if (host != null)
            {
                try
                {
                    // Set before closing so that the polling loop logs the resulting Closing,
                    // Closed or Faulted states at Debug rather than Warn.
                    _aborting = true;

                    if (span == TimeSpan.Zero)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "WorkerHost().Kill called for host: " + EndpointHelper.GetServiceHostInfo(host));
                        host.Abort();
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "WorkerHost({0}).Kill called for host: {1}", span, EndpointHelper.GetServiceHostInfo(host));
                        try
                        {
                            host.Close(span);
                        }
                        catch (Exception)
                        {
                            host.Abort();
                        }
                    }
                }
                catch (Exception er)
                {
                    Logger.DoLog("WorkerHost.Kill: m_host.Abort() got Exception: " + er, Logger.LogLevel.Debug);
                }
            }

            // Volatile, so the worker thread sees it. It ends the polling loop, and if startup is
            // still running it stops a startup failure from being logged or stored.
            _abortRequested = true;

            if (_threadObj != null)
            {
                Logger.DoLog("Setting m_host to null: threadId: {0}", _threadObj.ManagedThreadId);

                // After this, HostAddress and HostAddresses return empty results. The worker keeps
                // its own local reference to the host.
                lock (_hostLock)
                    _host = null;

                // Waits for the worker to finish. If it is in the polling loop, that is within one
                // 100 ms sleep. If it is still starting, Join waits for startup to end.
                if (_threadObj != null)
                    _threadObj.Join();
            }
        }

        private void StartHost(object param)
        {
            // Unboxing copies the struct, so SetReadyFlag later changes only this local copy.
            ThreadParameters threadHelper = (ThreadParameters)param;

            Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] (" + threadHelper.SvcInterface + ") starting ",
                Logger.LogLevel.Debug);

            ServiceHost host = null;
            bool useExplicitEndpointAddresses = false;

            try
            {
                // A single empty entry sends the whole list to the self-chosen-address path and
                // ignores any other entries. A null list throws here, which the outer catch
                // records in _exceptionOnStart.
                foreach (var address in threadHelper.AddressesList)
                {
                    if (String.IsNullOrEmpty(address))
                    {
                        useExplicitEndpointAddresses = true;
                        break;
                    }
                }

                // If the addresses list is empty, or we have an empty address string, we should open the service and let it choose the address
                if (threadHelper.AddressesList.Count == 0 || useExplicitEndpointAddresses)
                {
                    // The host is published under the lock so that Kill and the address properties
                    // can see it while it opens.
                    lock (_hostLock)
                        host = _host = threadHelper.ServiceImplementation == null ? new ServiceHost(threadHelper.SvcClass) : new ServiceHost(threadHelper.ServiceImplementation);

                    // Apply throttling limits so we don't get hit with GetCallBackChannel limit exceded errors
                    EndpointHelper.ApplyThrottlingBehavior(host.Description, 10000, 10000, 10000);

                    ServiceDebugBehavior debugBehavior = new ServiceDebugBehavior { IncludeExceptionDetailInFaults = false, HttpHelpPageEnabled = true };
                    // Behaviors is keyed by type, and adding a second ServiceDebugBehavior would
                    // throw, so any existing one is removed first.
                    host.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();
                    host.Description.Behaviors.Add(debugBehavior);

                    EndpointHelper.ApplyDefaultBehaviors(host.Description);

                    if (threadHelper.ApplyWellKnownApplicationBehavior)
                    {
                        EndpointHelper.AddWellKnownApplicationBehavior(host.Description.Endpoints);
                    }

                    host.Faulted += HostOnFaulted;
                    host.Closed += HostOnClosed;

                    EndpointHelper.OpenServiceHost(host, true);
                }
                else
                {
                    bool success = false;
                    int attemptCount = 0;
                    Exception lastError = null;
                    // This is the caller's own list object, so the port replacement in the catch
                    // block below changes the caller's list in place.
                    List<string> listenerAddresses = threadHelper.AddressesList; // The AddressesList might be modified its parameter in the iteration part of our for loop,
                    List<string> openedAddresses = new List<string>(listenerAddresses.Count);
                    // attemptCount runs 0 to 9. If every attempt fails with a retryable error,
                    // lastError, the last retryable exception, is thrown after the loop. A
                    // non-retryable failure is rethrown at once.
                    const int CloseRetryAttempts = 10;  // The maximum number of times we will loop trying to find an available port to listen on
                    Mutex localMutex = null;

                    try
                    {
                        // Held across every attempt and released in finally, so port choice and
                        // opening do not overlap with other holders of the same named mutex.
                        localMutex = EndpointHelper.GetMutex(MutexName);

                        for (; !success && attemptCount < CloseRetryAttempts; attemptCount++)
                        {
                            string iterationBaseAddress = string.Empty; // This will be used in the Catch block in case we need to try again with a new listener port

                            try
                            {
                                // Create a new host for each attempt
                                lock (_hostLock)
                                {
                                    host = _host = threadHelper.ServiceImplementation == null ? new ServiceHost(threadHelper.SvcClass) : new ServiceHost(threadHelper.ServiceImplementation);

                                    // Drops any endpoints the new host already has, such as ones
                                    // from configuration, so only the addresses below are opened.
                                    host.Description.Endpoints.Clear();

                                    ServiceDebugBehavior debugBehavior = new ServiceDebugBehavior { IncludeExceptionDetailInFaults = false, HttpHelpPageEnabled = true };
                                    host.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();
                                    host.Description.Behaviors.Add(debugBehavior);

                                    foreach (string baseAddress in listenerAddresses)
                                    {
                                        // Only an explicit false keeps the address exactly as
                                        // given; null or true passes it through
                                        // AdjustEndpointTcpPortSharing.
                                        if (threadHelper.AllowDifferentPort != false)
                                        {
                                            iterationBaseAddress = EndpointHelper.AdjustEndpointTcpPortSharing(baseAddress);
                                        }
                                        else
                                        {
                                            iterationBaseAddress = baseAddress;
                                        }

                                        // Use the provided binding, or create one from the parameters we are passed
                                        Binding HostingBinding = threadHelper.Binding != null ? threadHelper.Binding : EndpointHelper.CreateBindingFromEndpointString(
                                            iterationBaseAddress, threadHelper.BindingString, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue,
                                            TimeSpan.FromHours(1), threadHelper.Reliable, false, threadHelper.PortSharingEnabled);

                                        // If no Binding object was supplied, one is built per
                                        // address from BindingString. openedAddresses records each
                                        // address added in this attempt, and the catch block uses
                                        // it to pick replacements.
                                        host.AddServiceEndpoint(threadHelper.SvcInterface, HostingBinding, iterationBaseAddress);
                                        openedAddresses.Add(iterationBaseAddress);
                                    }
                                }

                                EndpointHelper.ApplyDefaultBehaviors(host.Description);

                                host.Faulted += HostOnFaulted;
                                host.Closed += HostOnClosed;

                                // lastError is cleared when an attempt succeeds, so the throw
                                // after the loop is skipped.
                                EndpointHelper.OpenServiceHost(host, true);
                                success = true;
                                lastError = null;
                            }
                            catch (ThreadAbortException)
                            {
                                // The runtime raises ThreadAbortException again at the end of each
                                // catch, so the outer handlers also run and unhook the same host.
                                if (host != null)
                                {
                                    host.Closed -= HostOnClosed;
                                    host.Faulted -= HostOnFaulted;
                                }
                            }
                            catch (Exception ex)
                                when (ex is AddressAlreadyInUseException || ex is CommunicationException || ex is InvalidOperationException)
                            {
                                // Rather then throw on this exception, if this is not a port shared binding we can choose a new port, unless
                                // EndpointHelper.AllowDifferentPort == false
                                if (threadHelper.PortSharingEnabled || threadHelper.AllowDifferentPort == false || openedAddresses.Count == 0)
                                    throw;

                                // The retry list is rebuilt from the addresses added in the failed
                                // attempt. For each one, the search for a free port starts from
                                // the next port number, and the result is logged with details of
                                // the program using the old port. The next attempt then builds a
                                // fresh host with these addresses.
                                listenerAddresses.Clear();

                                foreach (string openedAddress in openedAddresses) // We might open multiple listeners, if one throws, we'll have to close the rest (or we'll get an AlreadyOpen error)
                                {
                                    string applicationDetails = EndpointHelper.GetApplicationDetailsForUsedPort(openedAddress);

                                    string savedBase = openedAddress;

                                    // Save the exception for when we can't fall back, then try a new address
                                    lastError = ex;

                                    // Each replacement is searched from its own failed address.
                                    iterationBaseAddress = EndpointHelper.IncrementPortNumber(openedAddress, 1);
                                    iterationBaseAddress = EndpointHelper.GetNextAvailablePortEndpointString(iterationBaseAddress, false);

                                    Logger.DoLog(Logger.LogLevel.Warn,
                                        "ThreadedCallbackHost.StartHost() got AddressAlreadyInUseException for {0}, will retry with {1}. Application Details for used port: {2}",
                                        savedBase, iterationBaseAddress, applicationDetails);

                                    listenerAddresses.Add(iterationBaseAddress);
                                }

                                // Cleared so that the next attempt records only its own addresses.
                                openedAddresses.Clear();

                                if (host != null)
                                {
                                    host.Faulted -= HostOnFaulted;
                                    host.Closed -= HostOnClosed;
                                }
                            }
                        }

                        // This is reached only when all ten attempts failed with retryable errors.
                        // The outer catch logs the error, stores it and aborts the host.
                        if (lastError != null && !success)
                        {
                            throw lastError;
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        if (host != null)
                        {
                            host.Faulted -= HostOnFaulted;
                            host.Closed -= HostOnClosed;
                        }
                    }
                    finally
                    {
                        EndpointHelper.ReleaseMutex(localMutex);
                    }
                }

                // The thread is named after the service interface and its first endpoint.
                if (host != null && host.Description.Endpoints.Count > 0)
                {
                    string baseAddress = host.Description.Endpoints[0].ToString();
                    string svcName = threadHelper.SvcInterface.Name;
                    Thread.CurrentThread.Name = "OIB Worker: " + svcName + " *Endpoint*: " + baseAddress;
                }

            }
            catch (ThreadAbortException)
            {
                if (host != null)
                {
                    host.Faulted -= HostOnFaulted;
                    host.Closed -= HostOnClosed;
                }
            }
            catch (Exception ex)
            {
                // A failure is recorded only when Kill has not been requested. The host is then
                // aborted, and the method returns early, skipping the polling loop; finally still
                // signals the ready event.
                if (!_abortRequested)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Service Callback initialization error for Service {0} : {1}", EndpointHelper.GetServiceHostInfo(host), ex);
                    _exceptionOnStart = ex;
                }

                if (host != null)
                {
                    host.Faulted -= HostOnFaulted;
                    host.Closed -= HostOnClosed;
                    host.Abort();
                }

                return;
            }
            finally
            {
                // Runs on success, failure and abort alike, so a caller waiting on readyFlag is
                // always released.
                threadHelper.SetReadyFlag();
            }

            try
            {
                // It starts as Faulted, so the first state seen, normally Opened, counts as a
                // change and is logged. A host that is already Faulted logs nothing until its
                // state changes.
                CommunicationState hostState = CommunicationState.Faulted;

                // Idle loop - this will run until we are terminated
                while (!_abortRequested) // Kill() has been called so lets exit the loop
                {
                    // Polls every 100 ms. The loop reads only the local host, which Kill's
                    // clearing of _host does not affect.
                    Thread.Sleep(100);

                    if (!_abortRequested && host != null)
                    {
                        if (host.State != hostState)
                        {
                            try
                            {
                                // Report out any state change
                                hostState = host.State;

                                // Created, Opening and Opened are logged at the default level;
                                // other states use Warn, or Debug once Kill has set _aborting.
                                if ((hostState == CommunicationState.Opening) || (hostState == CommunicationState.Opened) || (hostState == CommunicationState.Created))
                                {
                                    Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + host.State);
                                }
                                else
                                {
                                    // If the service faults when we are attempting to close the host, log the status at a lower level
                                    // so we don't generate false negatives in the event processor
                                    Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + hostState,
                                        _aborting ? Logger.LogLevel.Debug : Logger.LogLevel.Warn);
                                }
                            }
                            catch
                            {
                                // If reading the state or logging fails, that poll is skipped and
                                // the next one tries again.
                                continue;
                            }
                        }
                    }
                }

                Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting", Logger.LogLevel.Debug);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                try
                {
                    Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting because it got exception while in processing loop: " + ex, Logger.LogLevel.Error);
                }
                catch
                {
                } // This would only happen if the tracer was bad - and we are already in an error case
            }
        }

        private void HostOnClosed(object sender, EventArgs eventArgs)
        {
            // Both handlers list the current addresses through HostAddresses, which takes
            // _hostLock.
            Logger.DoLog(Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnClosed(): Host on '{0}' was closed.", ExtensionMethods.Log(HostAddresses));
        }

        private void HostOnFaulted(object sender, EventArgs e)
        {
            Logger.DoLog(Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnFaulted(): Host on '{0}' was faulted.", ExtensionMethods.Log(HostAddresses));
        }

        /// <summary>
        /// Errors are swallowed, so ToString returns whatever was added before any failure and
        /// never throws.
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormat(("HostAddresses: '{0}', "), ExtensionMethods.Log(HostAddresses));
                log.AppendFormat(("ManagedThreadId: {0}, "), ManagedThreadId);
                log.AppendFormat(("ClientId: {0}"), ClientId);
            }
            catch (Exception)
            {
            }
            return log.ToString();
        }

        #endregion Methods
    }
}
