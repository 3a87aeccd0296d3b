/*
 * Runs one WCF ServiceHost on a dedicated background thread. A Start overload packs its arguments
 * into ThreadParameters and starts the thread; StartHost then builds and opens the host and sets
 * the caller's ready event whether or not opening succeeded. With explicit addresses, endpoints
 * are built under a machine-wide named mutex, and an address already in use may be retried on
 * other ports for up to ten attempts. After startup the thread polls the host state every 100 ms
 * and logs changes until Kill closes or aborts the host, sets the abort flag and joins the thread.
 * A startup failure is stored for ExceptionOnStartHost instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    internal class WorkerHost
    {
        #region ThreadParameters
        /// <summary>
        /// Carries one Start call's arguments to the worker thread as a single boxed object. Each
        /// constructor assigns only one of SvcClass and ServiceImplementation, and a non-null
        /// Binding takes precedence over BindingString in StartHost.
        /// </summary>
        private struct ThreadParameters
        {
            internal readonly List<string> AddressesList;
            internal readonly string BindingString;
            internal readonly Type SvcClass;
            internal readonly Type SvcInterface;
            internal readonly bool PortSharingEnabled;
            internal readonly bool? AllowDifferentPort;
            internal readonly object ServiceImplementation;
            internal readonly Binding Binding;
            internal readonly bool Reliable;
            internal readonly bool ApplyWellKnownApplicationBehavior;

            private ManualResetEvent _readyFlag;

            internal ThreadParameters(List<string> strBaseAddresses, string binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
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

            internal ThreadParameters(List<string> strBaseAddresses, string binding, object serviceImplementation, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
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

            internal ThreadParameters(List<string> strBaseAddresses, Binding binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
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

            /// <summary>
            /// Sets the event and then drops the reference, so a second call on the same copy does
            /// nothing. The struct is boxed for Thread.Start and unboxed into a local in StartHost,
            /// so clearing the field affects only that local copy.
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
        #endregion
        /// <summary>
        /// Passed to EndpointHelper.GetMutex around building and opening explicit-address
        /// endpoints, and released in that branch's finally. The Global prefix places the name in
        /// the machine-wide Windows namespace, so processes in other sessions share it.
        /// </summary>
        private const string MutexName = "Global\\1C96E559-F435-4738-B62E-DB0786967774_PortNumberMutex";

        private readonly Thread _threadObj;
        private readonly object _hostLock = new object();
        /// <summary>
        /// Set by Kill after the host is closed. The polling loop checks it every 100 ms and exits,
        /// and StartHost stops recording start exceptions once it is set. It is volatile because it
        /// is written on the caller's thread and read on the worker thread.
        /// </summary>
        private volatile bool _abortRequested;
        /// <summary>
        /// Changes only the log level: non-open states seen after Kill has begun are logged at Info
        /// instead of Warn.
        /// </summary>
        private volatile bool _aborting;
        /// <summary>
        /// Written by the worker when startup fails. It is stored before the finally that sets the
        /// ready event, so it is visible once that event is signalled.
        /// </summary>
        private Exception _exceptionOnStart;
        private ServiceHost _host;

        internal string ClientId { get; } = string.Empty;

        internal WorkerHost()
        {
            // As a background thread, a running host loop does not keep the process alive. The
            // thread starts only when a Start overload is called.
            _threadObj = new Thread(StartHost) { IsBackground = true };
        }

        internal WorkerHost(string clientId)
        {
            ClientId = clientId;
            _threadObj = new Thread(StartHost) { IsBackground = true };
        }

        /// <summary>
        /// Returns the first endpoint's address, or an empty string when there is no host or no
        /// endpoint. It reads under _hostLock so it never sees the endpoint list while StartHost
        /// clears and refills it.
        /// </summary>
        internal string HostAddress
        {
            get
            {
                lock (_hostLock)
                {
                    if (_host?.Description != null && _host.Description.Endpoints.Count > 0)
                    {
                        return _host.Description.Endpoints[0].Address.ToString();
                    }
                }

                return string.Empty;
            }
        }

        internal List<string> HostAddresses
        {
            get
            {
                List<String> backValue = new List<String>();

                lock (_hostLock)
                {
                    if (_host != null)
                    {
                        foreach (ServiceEndpoint ep in _host.Description.Endpoints)
                        {
                            backValue.Add(ep.Address.ToString());
                        }
                    }
                }
                return backValue;
            }
        }

        internal Exception ExceptionOnStartHost => _exceptionOnStart;

        internal int ManagedThreadId
        {
            get
            {
                if (_threadObj != null)
                    return _threadObj.ManagedThreadId;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Each overload only starts the thread and returns at once; completion is reported through
        /// readyFlag. Thread.Start throws ThreadStateException if any Start overload is called a
        /// second time on the same instance.
        /// </summary>
        internal void Start(List<String> strBaseAddresses, System.ServiceModel.Channels.Binding binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
        {
            _threadObj?.Start(new ThreadParameters(strBaseAddresses, binding, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior));
        }

        internal void Start(List<string> strBaseAddresses, string binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
        {
            _threadObj?.Start(new ThreadParameters(strBaseAddresses, binding, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior));
        }
        internal void Start(List<string> strBaseAddresses, string binding, object serviceImplementation, Type serviceInterface, ManualResetEvent readyFlag, bool bPortSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior)
        {
            _threadObj?.Start(new ThreadParameters(strBaseAddresses, binding, serviceImplementation, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior));
        }

        /// <summary>
        /// Detaches the Closed and Faulted handlers first, so the shutdown below does not log
        /// through them. If the thread is not alive, either never started or already returned after
        /// a startup failure, nothing else happens.
        /// </summary>
        internal void Kill(TimeSpan span)
        {
            if (_host != null)
            {
                _host.Closed -= HostOnClosed;
                _host.Faulted -= HostOnFaulted;
            }

            if (_threadObj != null && !_threadObj.IsAlive)
            {
                return;
            }

            if (_host != null)
            {
                try
                {
                    _aborting = true;
                    // A zero span aborts at once. Otherwise a graceful Close is tried within span,
                    // with Abort as the fallback if Close throws.
                    if (span == TimeSpan.Zero)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "WorkerHost().Kill called for host: " + EndpointHelper.GetServiceHostInfo(_host));
                        _host.Abort();
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "WorkerHost({0}).Kill called for host: {1}", span, EndpointHelper.GetServiceHostInfo(_host));

                        try
                        {
                            _host.Close(span);
                        }
                        catch (Exception)
                        {
	                        _host.Abort();
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.DoLog("WorkerHost.Kill: m_host.Abort() got Exception: " + e, Logger.LogLevel.Debug);
                }
            }

            // This is set after closing, so the loop may still log the Closed state at Info before
            // it exits within about 100 ms. Join then waits for StartHost to return.
            _abortRequested = true;

            if (_threadObj != null)
            {
                Logger.DoLog("Setting m_host to null: threadId: {0}", _threadObj.ManagedThreadId);
                _host = null;
                _threadObj?.Join();
            }
        }

        /// <summary>
        /// Thread body. Startup runs in one try whose finally always sets the ready event, so a
        /// waiting caller is released on both success and failure. On failure the method returns
        /// before reaching the polling loop.
        /// </summary>
        private void StartHost(object param)
        {
            ThreadParameters callParam = (ThreadParameters)param;

            Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] (" + callParam.SvcInterface + ") starting ", Logger.LogLevel.Debug);

            try
            {
                //false means there is no '' url address - but we may have mix of valid and '' url addresses

                bool notValidUrlFound = false;

                // A null or empty entry anywhere in the list sends the whole start down the first
                // branch, even if other entries are valid.
                foreach (string addressItem in callParam.AddressesList)
                {
                    if (string.IsNullOrEmpty(addressItem))
                    {
                        notValidUrlFound = true;
                        break;
                    }
                }

                // When there is no usable explicit address, no endpoint is added here; any
                // endpoints come from what the ServiceHost constructor loads, such as application
                // configuration. This path uses no mutex and no port retry.
                if (callParam.AddressesList.Count == 0 || notValidUrlFound)
                {
                    _host = callParam.ServiceImplementation == null ? new ServiceHost(callParam.SvcClass) : new ServiceHost(callParam.ServiceImplementation);

                    EndpointHelper.ApplyThrottlingBehavior(_host.Description,
                                                           10000,
                                                           10000,
                                                           10000);                    

                    // Any existing ServiceDebugBehavior is removed first, because a description's
                    // behavior collection holds at most one behavior of each type. The new
                    // behavior keeps exception details out of faults and enables the HTTP help
                    // page.
                    ServiceDebugBehavior debug = new ServiceDebugBehavior
                                                 {
                                                     IncludeExceptionDetailInFaults = false,
                                                     HttpHelpPageEnabled = true
                                                 };

                    _host.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();                    
                    _host.Description.Behaviors.Add(debug);

                    EndpointHelper.ApplyDefaultBehaviors(_host.Description);

                    // Only this branch applies the well-known application behavior; hosts built
                    // from explicit addresses never get it.
                    if (callParam.ApplyWellKnownApplicationBehavior)
                    {
                        EndpointHelper.AddWellKnownApplicationBehavior(_host.Description.Endpoints);
                    }                    

                    _host.Faulted += HostOnFaulted;
                    _host.Closed += HostOnClosed;

                    EndpointHelper.OpenServiceHost(_host, bSuccessShouldThrow: true);
                }
                else
                {
                    // Makes up to ten attempts, each with a fresh ServiceHost. Only
                    // AddressAlreadyInUseException leads to another attempt, using rewritten
                    // addresses.
                    bool bSuccess = false;
                    int retryCounter = 0;
                    Exception addressAlreadyInUseException = null;
                    // This is the caller's own list object, not a copy, so the port rewrites in
                    // the retry path also change the list passed to Start.
                    List<string> currentAddressesList = callParam.AddressesList;
                    List<string> hostEndpoints = new List<String>(currentAddressesList.Count);
                    Mutex portMutex = null;

                    try
                    {
						portMutex = EndpointHelper.GetMutex(MutexName);

                        while (!bSuccess && retryCounter < 10)
                        {
                            string portAdjustedEp = string.Empty;
                            try
                            {

                                _host = callParam.ServiceImplementation == null ? new ServiceHost(callParam.SvcClass) : new ServiceHost(callParam.ServiceImplementation);

                                // Endpoints are cleared and rebuilt under _hostLock, so
                                // HostAddress and HostAddresses never read a half-built list.
                                lock (_hostLock)
                                {
                                    _host.Description.Endpoints.Clear();

                                    ServiceDebugBehavior debug = new ServiceDebugBehavior
                                                                 {
                                                                     IncludeExceptionDetailInFaults = false,
                                                                     HttpHelpPageEnabled = true
                                                                 };

                                    _host.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();                                    
                                    _host.Description.Behaviors.Add(debug);

                  
                                    foreach (string endpoint in currentAddressesList)
                                    {
                                        // A null AllowDifferentPort counts as allowed, and the
                                        // address then goes through AdjustEndpointTcpPortSharing.
                                        // Otherwise the address is used exactly as given.
                                        if (callParam.AllowDifferentPort == null || (bool)callParam.AllowDifferentPort)
                                        {
                                            portAdjustedEp = EndpointHelper.AdjustEndpointTcpPortSharing(endpoint);
                                        }
                                        else
                                        {
                                            portAdjustedEp = endpoint;
                                        }

                                        // A Binding supplied to Start is shared by every endpoint.
                                        // Otherwise one binding is built per address from
                                        // BindingString, with one-hour timeouts and
                                        // TimeSpan.MaxValue in the third timeout position.
                                        Binding bindg = callParam.Binding ?? EndpointHelper.CreateBindingFromEndpointString(portAdjustedEp,
                                                                                                                       callParam.BindingString,
                                                                                                                       TimeSpan.FromHours(1),
                                                                                                                       TimeSpan.FromHours(1),
                                                                                                                       TimeSpan.MaxValue,
                                                                                                                       TimeSpan.FromHours(1),
                                                                                                                       callParam.Reliable,
                                                                                                                       false,
                                                                                                                       callParam.PortSharingEnabled);

                                        _host.AddServiceEndpoint(callParam.SvcInterface, bindg, portAdjustedEp);
                                        // Records the address actually used, which the retry path
                                        // rewrites if opening fails.
                                        hostEndpoints.Add(portAdjustedEp);
                                    }
                                }

                                EndpointHelper.ApplyDefaultBehaviors(_host.Description);

                                _host.Faulted += HostOnFaulted;
                                _host.Closed += HostOnClosed;

                                EndpointHelper.OpenServiceHost(_host, bSuccessShouldThrow: true);

                                bSuccess = true;
                                addressAlreadyInUseException = null;

                            }
                            catch (ThreadAbortException)
                            {
                                // The runtime re-raises ThreadAbortException at the end of each
                                // catch block. This handler, like the outer ones, only detaches
                                // the event handlers and lets the abort continue.
                                if (_host != null)
                                {
                                    _host.Closed -= HostOnClosed;
                                    _host.Faulted -= HostOnFaulted;
                                }
                            }
                            catch (AddressAlreadyInUseException ex)
                            {
                                // With port sharing on, or AllowDifferentPort explicitly false,
                                // the port must not change, so the exception propagates. The
                                // finally below still releases the mutex, and the outer catch
                                // stores the exception as the start exception.
                                if (callParam.PortSharingEnabled || (callParam.AllowDifferentPort != null && !(bool)callParam.AllowDifferentPort))
                                {
                                    throw;
                                }

                                // Each recorded address goes through IncrementPortNumber with 1
                                // and then GetNextAvailablePortEndpointString. The result replaces
                                // that address in currentAddressesList for the next attempt.
                                currentAddressesList.Clear();

                                foreach (string hostEndpoint in hostEndpoints)
                                {
                                    string applDetails = EndpointHelper.GetApplicationDetailsForUsedPort(hostEndpoint);
                                    string prevPortAdjustedEp = hostEndpoint;
                                    addressAlreadyInUseException = ex;

                                    portAdjustedEp = EndpointHelper.IncrementPortNumber(hostEndpoint, 1);
                                    portAdjustedEp = EndpointHelper.GetNextAvailablePortEndpointString(portAdjustedEp, false);

                                    Logger.DoLog(Logger.LogLevel.Warn, "ThreadedCallbackHost.StartHost() got AddressAlreadyInUseException for {0}, will retry with {1}. Application Details for used port: {2}",
                                                 prevPortAdjustedEp, portAdjustedEp, applDetails);

                                    currentAddressesList.Add(portAdjustedEp);
                                }

                                // Cleared so the next attempt records only its own addresses.
                                hostEndpoints.Clear();

                                if (_host != null)
                                {
                                    _host.Faulted -= HostOnFaulted;
                                    _host.Closed -= HostOnClosed;
                                }
                            }

                            retryCounter++;
                        }

                        // After ten failed attempts, the last AddressAlreadyInUseException reaches
                        // the outer catch, which logs it and stores it.
                        if (!bSuccess && addressAlreadyInUseException != null)
                        {
                            throw addressAlreadyInUseException;
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        if (_host != null)
                        {
                            _host.Faulted -= HostOnFaulted;
                            _host.Closed -= HostOnClosed;
                        }
                    }
                    finally
                    {
                       EndpointHelper.ReleaseMutex(portMutex);
                    }
                }

                // The thread name combines the service interface name with the first endpoint
                // address.
                if (_host.Description.Endpoints.Count > 0)
                {
                    string endpointAddr = HostAddress;
                    string svcInterfaceName = callParam.SvcInterface.Name;
                    Thread.CurrentThread.Name = "OIB Worker: " + svcInterfaceName + " *Endpoint*: " + endpointAddr;
                }
            }
            catch (ThreadAbortException)
            {
                if (_host != null)
                {
                    _host.Faulted -= HostOnFaulted;
                    _host.Closed -= HostOnClosed;
                }
            }
            catch (Exception e)
            {
                // Once Kill has set _abortRequested, a failure is neither logged nor stored.
                if (!_abortRequested)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Service Callback initialization error for Service {0} : {1}", EndpointHelper.GetServiceHostInfo(_host), e);
                    _exceptionOnStart = e;
                }

                if (_host != null)
                {
                    _host.Faulted -= HostOnFaulted;
                    _host.Closed -= HostOnClosed;
                    // The failed host is aborted and the method returns; the finally below still
                    // sets the ready event.
                    _host.Abort();
                }

                return;
            }
            finally
            {
                callParam.SetReadyFlag();
            }

            try
            {
                // Because the loop starts from Faulted, the first check logs whatever state the
                // host is in, unless it is already Faulted.
                CommunicationState state = CommunicationState.Faulted;

                while (!_abortRequested)
                {
                    Thread.Sleep(100);
                    if (!_abortRequested)
                    {
                        if (_host != null)
                        {
                            // Only a change of state is logged. Kill may set _host to null on
                            // another thread between the null check and these reads; the empty
                            // catch absorbs any exception they throw.
                            if (_host.State != state)
                            {
                                try
                                {
                                    state = _host.State;

                                    // Any state other than Created, Opening or Opened, such as
                                    // Closing, Closed or Faulted, is logged at Warn, or at Info
                                    // once Kill has set _aborting.
                                    if (state != CommunicationState.Opening && state != CommunicationState.Opened && state != CommunicationState.Created)
                                    {
                                        Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + state, _aborting ? Logger.LogLevel.Info : Logger.LogLevel.Warn);
                                    }
                                    else
                                    {
                                        Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + _host.State);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting", Logger.LogLevel.Debug);
            }
            catch (ThreadAbortException)
            {
                // The exception is handled by .Net runtime
            }
            catch (Exception exc)
            {
                try
                {
                    Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting because it got exception while in processing loop: " + exc, Logger.LogLevel.Error);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// These handlers only log. They are attached before each Open and detached on failure and
        /// in Kill.
        /// </summary>
        private void HostOnClosed(object sender, EventArgs eventArgs)
        {
            Logger.DoLog(Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnClosed(): Host on '{0}' was closed.", HostAddress);
        }

        private void HostOnFaulted(object sender, EventArgs e)
        {
            Logger.DoLog(Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnFaulted(): Host on '{0}' was faulted.", HostAddress);
        }

        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Text.StringBuilder.AppendFormat(System.String,System.Object,System.Object,System.Object)")]
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Any exception while formatting is swallowed, so ToString returns whatever was
                // appended before it.
                sb.AppendFormat("HostAddress: '{0}', ", HostAddress);
                sb.AppendFormat("ManagedThreadId: {0}, ", ManagedThreadId);
                sb.AppendFormat("ClientId: {0}", ClientId);
            }
            catch (Exception)
            {
            }

            return sb.ToString();
        }
    }
}
