/*
 * Hosts one WCF ServiceHost on a dedicated background thread. A Start overload packs its arguments
 * into ThreadParameters and starts the thread, and StartHost then builds and opens the host,
 * signals the caller's ready event, and polls the host state every 100 ms until Kill sets the
 * abort flag. When explicit addresses are given, one endpoint is built per address, and opening is
 * retried on other ports up to ten times under a machine-wide mutex. The _host reference is shared
 * between threads and guarded by _hostLock. Callers wait on the ready event before reading
 * ExceptionOnStartHost and call Kill to stop the thread.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    ///     Starts a service host on a separate background thread for the service type or
    ///     service instance passed in. While the thread is running the host state is monitored
    ///     until Kill is called.
    /// </summary>
    internal class WorkerHost
    {
        /// <summary>
        /// Background thread, so it does not keep the process alive. It is created in the
        /// constructor and started by a Start overload.
        /// </summary>
        private readonly Thread _threadObj;
        /// <summary>
        /// Guards only reads and swaps of the _host reference; the host object itself is used
        /// outside the lock.
        /// </summary>
        private readonly object _hostLock = new object();
        /// <summary>
        /// Set by Kill and read on the worker thread. It ends the monitoring loop and keeps start
        /// errors caused by shutdown from being recorded.
        /// </summary>
        private volatile bool _abortRequested;
        /// <summary>
        /// Set once Kill starts closing the host, so later non-open state changes are logged at
        /// Debug instead of Info.
        /// </summary>
        private volatile bool _aborting;
        /// <summary>
        /// Written on the worker thread only when setup fails and no abort was requested, before
        /// the ready event is set, so it is valid once the caller has seen that event.
        /// </summary>
        private System.Exception _exceptionOnStart;

        private ServiceHost _host;

        /// <summary>
        /// The Global\ prefix makes the mutex visible across sessions on the machine. It is held
        /// for the whole port retry loop, so port selection does not race with other code that uses
        /// the same name.
        /// </summary>
        const string MutexName = "Global\\1C96E559-F435-4738-B62E-DB0786967774_PortNumberMutex";

        internal string ClientId { get; } = string.Empty;

        internal WorkerHost()
        {
            this._threadObj = new Thread(this.StartHost)
            {
                IsBackground = true
            };
        }

        internal WorkerHost(string clientId)
        {
            this.ClientId = clientId;
            this._threadObj = new Thread(this.StartHost)
            {
                IsBackground = true
            };
        }

        /// <summary>
        /// Takes the host reference under the lock, then returns the first endpoint's address. It
        /// returns an empty string when there is no host or no endpoint, for example before start
        /// or after Kill.
        /// </summary>
        internal string HostAddress
        {
            get
            {
                ServiceHost currentHost;
                lock (this._hostLock)
                {
                    currentHost = this._host;
             }
                if (currentHost != null &&
                    currentHost.Description != null &&
                    currentHost.Description.Endpoints.Count > 0)
                {
                    return currentHost.Description.Endpoints[0].Address.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Every endpoint address of the current host, or an empty list when there is none; used by
        /// the event handlers and ToString.
        /// </summary>
        internal List<string> HostAddresses
        {
            get
            {
                List<string> addresseslist = new List<string>();

                ServiceHost currentHost;
                lock (this._hostLock)
                {
                    lock (this._hostLock)
                    {
                        currentHost = this._host;
                    }
                }

                if (currentHost != null)
                {
                    foreach (ServiceEndpoint ep in currentHost.Description.Endpoints)
                    {
                        addresseslist.Add(ep.Address.ToString());
                    }
                }
                return addresseslist;
            }
        }

        /// <summary>
        /// Meaningful only after the ready event passed to Start has been set; null means setup
        /// succeeded.
        /// </summary>
        internal System.Exception ExceptionOnStartHost => this._exceptionOnStart;

        /// <summary>
        /// Falls back to -1 when there is no thread object.
        /// </summary>
        internal int ManagedThreadId => this._threadObj?.ManagedThreadId ?? -1;

        /// <summary>
        /// Overload taking a ready-made Binding that is shared by every endpoint. A thread can be
        /// started only once, so each WorkerHost hosts once; a second Start throws
        /// ThreadStateException.
        /// </summary>
        internal void Start(List<string> strBaseAddresses, Binding binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag,
            bool bPortSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
        {
            this._threadObj?.Start(new ThreadParameters(strBaseAddresses, binding, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled,
                reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
        }

        /// <summary>
        /// Overload where the binding is built per address from a binding string and the host is
        /// created from the service type.
        /// </summary>
        internal void Start(List<string> strBaseAddresses, string binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag,
            bool bPortSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
        {
            this._threadObj?.Start(new ThreadParameters(strBaseAddresses, binding, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled,
                reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
        }

        /// <summary>
        /// Overload that hosts an existing service instance through ServiceHost(object) instead of
        /// a type.
        /// </summary>
        internal void Start(List<string> strBaseAddresses, string binding, object serviceImplementation, Type serviceInterface, ManualResetEvent readyFlag,
            bool bPortSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
        {
            this._threadObj?.Start(new ThreadParameters(strBaseAddresses, binding, serviceImplementation, serviceInterface, readyFlag, bPortSharingEnabled,
                reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
        }

        /// <summary>
        /// Detaches the event handlers first, so shutdown is not logged as a close or fault. A zero
        /// span aborts at once. Any other span tries a graceful Close within that time and falls
        /// back to Abort if Close throws. Failures here are only logged at Debug.
        /// </summary>
        internal void Kill(TimeSpan span)
        {
            ServiceHost tempHost;
            lock (this._hostLock)
            {
                tempHost = this._host;
            }

            if (tempHost != null)
            {
                tempHost.Closed -= this.HostOnClosed;
                tempHost.Faulted -= this.HostOnFaulted;
            }

            // True for a finished thread and also for one never started, since IsAlive is false
            // for both; the abort flag is then left unset.
            if (this._threadObj is { IsAlive: false })
            {
                return; // if the thread is already dead, then simply return 
            }

            if (tempHost != null)
            {
                try
                {
                    this._aborting = true;
                    if (span == TimeSpan.Zero)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "WorkerHost().Kill called for host: " + EndpointHelper.GetServiceHostInfo(tempHost));
                        tempHost.Abort();
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "WorkerHost({0}).Kill called for host: {1}", span, EndpointHelper.GetServiceHostInfo(tempHost));
                        try
                        {
                            tempHost.Close(span);
                        }
                        catch (Exception)
                        {
                            tempHost.Abort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("WorkerHost.Kill: m_host.Abort() got Exception: " + ex, Logger.LogLevel.Debug);
                }
            }

            // Set after the host is closed, so the monitoring loop exits; Join then waits at most
            // about one 100 ms sleep plus the current iteration.
            this._abortRequested = true;

            if (this._threadObj != null)
            {
                Logger.DoLog("Setting m_host to null: threadId: {0}", this._threadObj.ManagedThreadId);
                // Clearing the reference makes HostAddress and HostAddresses report empty from
                // here on.
                lock (this._hostLock)
                {
                    this._host = null;
                }

                this._threadObj?.Join();
            }
        }

        /// <summary>
        /// Worker thread entry. The first try block builds and opens the host, and its finally
        /// releases the caller's ready event on success and on failure alike. A failure records the
        /// exception, aborts the host and returns without entering the monitoring loop.
        /// </summary>
        private void StartHost(object param)
        {
            ThreadParameters parms = (ThreadParameters)param;
            Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] (" + parms.SvcInterface + ") starting ", Logger.LogLevel.Debug);

            ServiceHost tempHost = null;
            try
            {
                bool useDefaultAddress = false;
                // A single empty entry selects the default-address path, even when other addresses
                // are present.
                foreach (string s in parms.AddressesList)
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        useDefaultAddress = true;
                        break;
                    }
                }

                // Default path: the host gets no base addresses, so its endpoints come from
                // configuration. Throttling limits of 10000 are applied. The non-short-circuit |
                // is harmless here because both operands are plain bools.
                if (parms.AddressesList.Count == 0 | useDefaultAddress)
                {
                    lock (this._hostLock)
                    {
                        this._host = parms.ServiceImplementation == null ?
                            new ServiceHost(parms.SvcClass)
                            : new ServiceHost(parms.ServiceImplementation);

                        tempHost = this._host;
                    }

                    EndpointHelper.ApplyThrottlingBehavior(tempHost.Description, 10000, 10000, 10000);

                    // The debug behavior is replaced rather than added, because the behaviors
                    // collection is keyed by type and rejects a second ServiceDebugBehavior.
                    ServiceDebugBehavior behavior = new ServiceDebugBehavior()
                    {
                        IncludeExceptionDetailInFaults = false,
                        HttpHelpPageEnabled = true
                    };

                    tempHost.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();
                    tempHost.Description.Behaviors.Add(behavior);

                    if (parms.ApplyWellKnownApplicationBehavior)
                    {
                        EndpointHelper.AddWellKnownApplicationBehavior(tempHost.Description.Endpoints);
                    }

                    // Handlers are attached before opening, so a fault during open is logged too.
                    tempHost.Faulted += this.HostOnFaulted;
                    tempHost.Closed += this.HostOnClosed;
                    EndpointHelper.OpenServiceHost(tempHost, true);
                }
                else
                {
                    // fHavePortRetryException becomes true only after the host opens. The loop
                    // ends then or after ten attempts.
                    bool fHavePortRetryException = false;
                    int numberOfRetries = 0;
                    Exception portRetryException = null;

                    // This is the caller's own list, not a copy, so the address rewrites made on
                    // retry are visible to the caller afterwards.
                    List<string> strBaseAddressList = parms.AddressesList;
                    // Records the address actually used for each endpoint on the current attempt;
                    // retry addresses are derived from these.
                    List<string> tDummyBaseAddresses = new List<string>(strBaseAddressList.Count);
                    Mutex mutex = null;
                    try
                    {
                        mutex = EndpointHelper.GetMutex(MutexName);
                        while (!fHavePortRetryException && numberOfRetries < 10)
                        {
                            string hostAdd = string.Empty;
                            try
                            {
                                // Each attempt builds a fresh host under the lock. The configured
                                // endpoints are cleared, so only the listed addresses are served.
                                lock (this._hostLock)
                                {
                                    this._host = parms.ServiceImplementation == null ?
                                        new ServiceHost(parms.SvcClass)
                                        : new ServiceHost(parms.ServiceImplementation);

                                    tempHost = this._host;
                                    this._host.Description.Endpoints.Clear();

                                    ServiceDebugBehavior behavior = new ServiceDebugBehavior()
                                    {
                                        IncludeExceptionDetailInFaults = false,
                                        HttpHelpPageEnabled = true
                                    };

                                    this._host.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();
                                    this._host.Description.Behaviors.Add(behavior);

                                    var certificateParms = parms.SecurityParameters;
                                    foreach (string str in strBaseAddressList)
                                    {
                                        // With AllowDifferentPort true or null the address may be
                                        // rewritten by AdjustEndpointTcpPortSharing; with false it
                                        // is used verbatim, so a conflict surfaces as an
                                        // exception.
                                        if (parms.AllowDifferentPort == true || parms.AllowDifferentPort == null)
                                        {
                                            hostAdd = EndpointHelper.AdjustEndpointTcpPortSharing(str);
                                        }
                                        else
                                        {
                                            // Don't change the TCP port - shared or not.  We are going to throw a 
                                            // AddressAlreadyInUseException exception.
                                            hostAdd = str;
                                        }

                                        // No security parameters means no certificate.
                                        bool useCertificate = (certificateParms?.UseCertificate ?? false);

                                        Binding binding;
                                        // An explicit binding is reused for every address.
                                        // Otherwise a binding is built per address from the
                                        // string, with the timeouts, reliability, port-sharing and
                                        // listen-backlog values shown.
                                        if (parms.Binding != null)
                                        {
                                            binding = parms.Binding;
                                        }
                                        else
                                        {
                                            binding = EndpointHelper.CreateBindingFromEndpointString(hostAdd, parms.BindingString, TimeSpan.FromHours(1), TimeSpan.FromHours(1),
                                                TimeSpan.MaxValue, TimeSpan.FromHours(1), parms.Reliable, false, parms.PortSharingEnabled, EndpointHelper.TcpListenBackLogSize,
                                                useCertificate);
                                        }

                                        this._host.AddServiceEndpoint(parms.SvcInterface, binding, hostAdd);

                                        if (useCertificate)
                                        {
                                            // The certificate is set on the host's credentials
                                            // once per address, with the same values each time.
                                            this._host.Credentials.ServiceCertificate.SetCertificate(certificateParms.CertificateStoreLocation,
                                                certificateParms.CertificateStoreName, certificateParms.CertificateFindType, certificateParms.CertificateValue);
                                        }

                                        tDummyBaseAddresses.Add(hostAdd);
                                    }
                                }

                                // Handlers are attached after configuration and outside the lock,
                                // but before open.
                                tempHost.Faulted += this.HostOnFaulted;
                                tempHost.Closed += this.HostOnClosed;

                                EndpointHelper.OpenServiceHost(tempHost, true);

                                // Success ends the loop and clears any earlier conflict, so that
                                // conflict is not rethrown after the loop.
                                fHavePortRetryException = true;
                                portRetryException = null;
                            }
                            catch (ThreadAbortException)
                            {
                                // Handlers are detached; the runtime re-raises
                                // ThreadAbortException at the end of the catch block, so the abort
                                // still reaches the outer handlers.
                                if (tempHost != null)
                                {
                                    tempHost.Closed -= this.HostOnClosed;
                                    tempHost.Faulted -= this.HostOnFaulted;
                                }
                            }
                            catch (Exception ex) when (ex is AddressAlreadyInUseException || ex is CommunicationException || ex is InvalidOperationException)
                            {
                                // Rethrows when port sharing is on, when a different port is
                                // explicitly forbidden, or when no endpoint was recorded yet,
                                // since there is no used address to derive a new one from. The
                                // exception leaves the loop, the finally releases the mutex, and
                                // the outer catch records it.
                                if (parms.PortSharingEnabled
                                    || (parms.AllowDifferentPort != null && parms.AllowDifferentPort == false)
                                    || tDummyBaseAddresses.Count == 0)
                                {
                                    throw;
                                }
                                else
                                {
                                    // Rebuilds the caller's list in the same order: each used
                                    // address goes through IncrementPortNumber and then
                                    // GetNextAvailablePortEndpointString, and details about the
                                    // process holding the old port are logged. For example, two
                                    // failed addresses yield two replacements for the next
                                    // attempt.
                                    strBaseAddressList.Clear();
                                    foreach (string s in tDummyBaseAddresses)
                                    {
                                        string appInfo = EndpointHelper.GetApplicationDetailsForUsedPort(s);
                                        string preHostAdd = s;
                                        portRetryException = ex;

                                        // Each replacement is derived from its own address s.
                                        hostAdd = EndpointHelper.IncrementPortNumber(s);

                                        hostAdd = EndpointHelper.GetNextAvailablePortEndpointString(hostAdd);
                                        Logger.DoLog(Logger.LogLevel.Warn,
                                          "ThreadedCallbackHost.StartHost() got AddressAlreadyInUseException for {0}, will retry with {1}. Application Details for used port: {2}",
                                          preHostAdd, hostAdd, appInfo);
                                        strBaseAddressList.Add(hostAdd);
                                    }

                                    // The record is cleared for the next attempt, and the failed
                                    // host's handlers are detached before a new host is built.
                                    tDummyBaseAddresses.Clear();
                                    if (tempHost != null)
                                    {
                                        tempHost.Faulted -= this.HostOnFaulted;
                                        tempHost.Closed -= this.HostOnClosed;
                                    }
                                }
                            }

                            // Counts every attempt, the successful one included; after ten failed
                            // attempts the loop stops.
                            numberOfRetries++;
                        } // end of while loop
                        // All ten attempts hit conflicts, so the last conflict is rethrown to the
                        // outer catch, which records it.
                        if (portRetryException != null && !fHavePortRetryException)
                        {
                            throw portRetryException; //throw previous AddressAlreadyInUse exception, now retry failed.
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        if (tempHost != null)
                        {
                            tempHost.Faulted -= this.HostOnFaulted;
                            tempHost.Closed -= this.HostOnClosed;
                        }
                    }
                    finally
                    {
                        // Runs on success, rethrow and abort alike, so the mutex never stays held
                        // past setup.
                        EndpointHelper.ReleaseMutex(mutex);
                    }
                }

                // Names the thread after the service interface and first endpoint, for debugging;
                // skipped when the host has no endpoints.
                if (tempHost != null && tempHost.Description.Endpoints.Count > 0)
                {
                    string tServiceAddress = tempHost.Description.Endpoints[0].ToString();
                    string tServiceName = parms.SvcInterface.Name;
                    Thread.CurrentThread.Name = "OIB Worker: " + tServiceName + " *Endpoint*: " + tServiceAddress;
                }
            }
            catch (ThreadAbortException)
            {
                if (tempHost != null)
                {
                    tempHost.Faulted -= this.HostOnFaulted;
                    tempHost.Closed -= this.HostOnClosed;
                }
            }
            catch (Exception ex)
            {
                // Errors during a Kill already under way are neither recorded nor logged as
                // errors, but the host is aborted in both cases.
                if (!this._abortRequested)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Service Callback initialization error for Service {0} : {1}", EndpointHelper.GetServiceHostInfo(tempHost), ex);
                    this._exceptionOnStart = ex;
                }

                if (tempHost != null)
                {
                    tempHost.Faulted -= this.HostOnFaulted;
                    tempHost.Closed -= this.HostOnClosed;
                    tempHost.Abort();
                }
              
                return;
            }
            finally
            {
                // Runs before the early return in the catch above, so a waiting caller is released
                // whether setup succeeded, failed or was aborted.
                parms.SetReadyFlag();
            }

            try
            {
                // Starting from Faulted makes the first pass log the host's current state unless
                // it is already Faulted; afterwards only changes are logged.
                CommunicationState lastState = CommunicationState.Faulted; // Initial State
                while (!this._abortRequested)
                {
                    Thread.Sleep(100);

                    if (!this._abortRequested &&
                        tempHost != null &&
                        tempHost.State != lastState)
                    {
                        try
                        {
                            lastState = tempHost.State;
                            // Closing, Closed and Faulted are logged at Info, or at Debug once
                            // Kill has begun; Created, Opening and Opened use the default level.
                            if (lastState != CommunicationState.Opening &&
                                lastState != CommunicationState.Opened &&
                                lastState != CommunicationState.Created)
                            {
                                Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + lastState,
                                    this._aborting ? Logger.LogLevel.Debug : Logger.LogLevel.Info);
                            }
                            else
                            {
                                Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + tempHost.State);
                            }
                        }
                        catch
                        {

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
                    Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId +
                        "] exiting because it got exception while in processing loop: " + ex, Logger.LogLevel.Error);

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs on whichever thread raises the event and reads the addresses through the lock; Kill
        /// detaches it before closing the host.
        /// </summary>
        private void HostOnClosed(object sender, EventArgs eventArgs)
        {
            Logger.DoLog(Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnClosed(): Host on '{0}' was closed.", this.HostAddresses.Log());
        }

        private void HostOnFaulted(object sender, EventArgs e)
        {
            Logger.DoLog(Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnFaulted(): Host on '{0}' was faulted.", this.HostAddresses.Log());
        }

        /// <summary>
        /// Exceptions are swallowed, so this is usable inside logging; on failure it returns
        /// whatever was appended so far.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormat("HostAddresses: '{0}', ", this.HostAddresses.Log());
                sb.AppendFormat("ManagedThreadId: {0}, ", this.ManagedThreadId);
                sb.AppendFormat("ClientId: {0}", this.ClientId);
            }
            catch (Exception)
            {

            }

            return sb.ToString();
        }

        // Struct holding parameters we can pass to ParameterizedThreadStart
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
            internal readonly ServiceSecurityParameters SecurityParameters;
            /// <summary>
            /// Not readonly, because SetReadyFlag clears it.
            /// </summary>
            private ManualResetEvent _readyFlag;

            internal ThreadParameters(List<string> strBaseAddresses, string binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag,
                bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
            {
                this.AddressesList = strBaseAddresses;
                this.BindingString = binding;
                this.Binding = null;
                this.SvcClass = serviceClass;
                this.SvcInterface = serviceInterface;
                this._readyFlag = readyFlag;
                this.PortSharingEnabled = portSharingEnabled;
                this.AllowDifferentPort = allowDifferentPort;
                this.ServiceImplementation = null;
                this.Reliable = reliable;
                this.ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
                this.SecurityParameters = parameters;
            }

            internal ThreadParameters(List<string> strBaseAddresses, string binding, object serviceImplementation, Type serviceInterface, ManualResetEvent readyFlag,
                bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
            {
                this.AddressesList = strBaseAddresses;
                this.BindingString = binding;
                this.Binding = null;
                this.ServiceImplementation = serviceImplementation;
                this.SvcInterface = serviceInterface;
                this._readyFlag = readyFlag;
                this.PortSharingEnabled = portSharingEnabled;
                this.AllowDifferentPort = allowDifferentPort;
                this.SvcClass = null;
                this.Reliable = reliable;
                this.ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
                this.SecurityParameters = parameters;
            }

            internal ThreadParameters(List<string> strBaseAddresses, Binding binding, Type serviceClass, Type serviceInterface, ManualResetEvent readyFlag,
                bool portSharingEnabled, bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior, ServiceSecurityParameters parameters)
            {
                this.AddressesList = strBaseAddresses;
                this.Binding = binding;
                this.BindingString = null;
                this.ServiceImplementation = null;
                this.SvcClass = serviceClass;
                this.SvcInterface = serviceInterface;
                this._readyFlag = readyFlag;
                this.PortSharingEnabled = portSharingEnabled;
                this.AllowDifferentPort = allowDifferentPort;
                this.Reliable = reliable;
                this.ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
                this.SecurityParameters = parameters;
            }

            /// <summary>
            /// Sets the event once and clears the field in this copy, so calling it again on the
            /// same copy does nothing.
            /// </summary>
            internal void SetReadyFlag()
            {
                if (this._readyFlag != null)
                {
                    this._readyFlag.Set();
                    this._readyFlag = null;
                }
            }
        }
    }
}
