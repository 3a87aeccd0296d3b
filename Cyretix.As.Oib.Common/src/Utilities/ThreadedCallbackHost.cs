/*
 * Keeps a process-wide registry of WCF service hosts, each run by a WorkerHost on its own worker
 * thread and keyed by that thread's managed id, which callers keep as the handle to the host. The
 * many StartCallback overloads turn an address and a binding string, a prepared Binding or a
 * service instance into a CallbackParameters and funnel it into StartCallbackNew. StartCallbackNew
 * reuses a registered host that already lists a requested listen URI, or starts and registers a
 * new WorkerHost and blocks until the reset event handed to it is set. Client status callbacks
 * take a parallel path in which hosts also carry a client id used to stop them. StopCallback,
 * StopClientStatusCallback and ReleaseAllWorkers kill hosts and drop them, and the static
 * dictionary doubles as the lock for every access to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Web.Hosting;
using System.Web.Configuration;
using System.Configuration;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    ///     Create a ServiceHost on a worker thread using a {address, binding} pair.
    /// </summary>
    public class ThreadedCallbackHost
    {
        #region Members

        /// <summary>
        /// Registry of live hosts, keyed by the managed thread id of each host's worker, the same
        /// id handed back to callers. It is also the monitor that every method here locks before
        /// reading or changing it. It is private, so only the stop methods and ReleaseAllWorkers
        /// ever remove entries.
        /// </summary>
        private static readonly Dictionary<int, WorkerHost> AllHosts = new Dictionary<int, WorkerHost>();

        /// <summary>
        /// Whether the workers log their hosts' start, stop and state changes at Info (else at Debug).
        /// </summary>
        public static bool LogServiceHostInfo { get; set; } = true;

        #endregion

        #region Public Static Methods

        /// <summary>
        ///     Releases all open service connections on all threads
        /// </summary>
        public static void ReleaseAllWorkers()
        {
            // The lock is held across all the Kill calls, so no start can register or reuse a host
            // while the release is in progress.
            lock (AllHosts)
            {
                foreach (var host in AllHosts.Values)
                {
                    // Every host gets a zero close timeout, the same value StopCallback(int) uses.
                    host.Kill(TimeSpan.Zero);
                }
                // Cleared once after the loop, because removing entries inside the foreach would
                // invalidate the enumerator and throw.
                AllHosts.Clear();
            }
        }

        /// <summary>
        ///     Create a NetTcpBinding callback on a worker thread and return its thread ID
        /// </summary>
        /// <param name="strBaseAddress"></param>
        /// <param name="strBinding"></param>
        /// <param name="serviceClass">typeof(service implementation)</param>
        /// <param name="serviceInterface">typeof(service contract)</param>
        /// <param name="strEndpointAddress">the endpoint URI of the callback</param>
        /// <returns>the worker thread ID</returns>
        public static int StartCallback(
            string strBaseAddress,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            out string strEndpointAddress)
        {
            // Delegates with bReliable set to true; that overload builds the Binding from the
            // string and sends it on without security parameters.
            return StartCallback(strBaseAddress, strBinding, serviceClass, serviceInterface, true, out strEndpointAddress);
        }

        /// <summary>
        ///     Create a NetTcpBinding callback on a worker thread and return its thread ID
        /// </summary>
        /// <param name="strBaseAddress"></param>
        /// <param name="strBinding"></param>
        /// <param name="serviceClass">typeof(service implementation)</param>
        /// <param name="serviceInterface">typeof(service contract)</param>
        /// <param name="strEndpointAddress">the endpoint URI of the callback</param>
        /// <param name="securityParameters">optional parameters to explicitly set security behavior</param>
        /// <returns>the worker thread ID</returns>
        public static int StartCallback(
            string strBaseAddress,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            ServiceSecurityParameters securityParameters,
            out string strEndpointAddress)
        {
            // Assigned first so the out value is empty whenever the host reports no endpoint.
            strEndpointAddress = string.Empty;

            // The single address is wrapped in a list because the overloads further down work on
            // address lists.
            var strBaseAddressList = new List<string> { strBaseAddress };
            // All of these string-based overloads use long timeouts: 1 hour for close, receive and
            // send, and 5 hours for open.
            var binding = EndpointHelper.CreateBindingFromEndpointString(
                strBaseAddress,
                strBinding,
                closeTimeout: TimeSpan.FromHours(1.0),
                receiveTimeout: TimeSpan.FromHours(1.0),
                openTimeout: TimeSpan.FromHours(5.0),
                sendTimeout: TimeSpan.FromHours(1.0),
                bReliable: true,
                bTransactionFlow: false,
                portSharingEnabled: EndpointHelper.TcpPortSharingEnabled,
                tcpListenBacklogSize: EndpointHelper.TcpListenBackLogSize,
                securityEnabled: securityParameters.UseCertificate);

            List<string> endpointAddressList;
            // Resolves to the list-and-Binding overload that takes security parameters, with
            // bReliable true, allowDifferentPort null and applyWellKnownApplicationBehavior true.
            // A null securityParameters throws NullReferenceException at the UseCertificate read
            // above, before any host is started.
            var ret = StartCallback(strBaseAddressList, binding, serviceClass, serviceInterface, true, null, true, securityParameters, out endpointAddressList);

            // Only the first key of the hosted list is reported back as the single address.
            if (endpointAddressList != null && endpointAddressList.Count > 0)
            {
                strEndpointAddress = endpointAddressList[0];
            }

            return ret;
        }

        /// <summary>
        ///     Create a NetTcpBinding callback on a worker thread and return its thread ID
        /// </summary>
        /// <param name="strBaseAddress"></param>
        /// <param name="strBinding"></param>
        /// <param name="serviceClass">typeof(service implementation)</param>
        /// <param name="serviceInterface">typeof(service contract)</param>
        /// <param name="strEndpointAddress">the endpoint URI of the callback</param>
        /// <returns>the worker thread ID</returns>
        public static int StartCallback(
            string strBaseAddress,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            out string strEndpointAddress)
        {
            // No tcpListenBacklogSize or securityEnabled argument is given here, so the default
            // parameter values of CreateBindingFromEndpointString apply to both.
            var binding = EndpointHelper.CreateBindingFromEndpointString(
                strBaseAddress,
                strBinding,
                closeTimeout: TimeSpan.FromHours(1.0),
                receiveTimeout: TimeSpan.FromHours(1.0),
                openTimeout: TimeSpan.FromHours(5.0),
                sendTimeout: TimeSpan.FromHours(1.0),
                bReliable: bReliable,
                bTransactionFlow: false,
                portSharingEnabled: EndpointHelper.TcpPortSharingEnabled);
            // Goes through the single-address Binding overload with allowDifferentPort null, which
            // then forwards applyWellKnownApplicationBehavior false and no security parameters.
            return StartCallback(strBaseAddress, binding, serviceClass, serviceInterface, bReliable, null, out strEndpointAddress);
        }

        /// <summary>
        /// Open an endpoint with the provided config and security parameters
        /// </summary>
        /// <param name="strBaseAddress"></param>
        /// <param name="strBinding"></param>
        /// <param name="serviceClass"></param>
        /// <param name="serviceInterface"></param>
        /// <param name="bReliable"></param>
        /// <param name="parameters"></param>
        /// <param name="strEndpointAddress"></param>
        /// <returns></returns>
        public static int StartCallback(
            string strBaseAddress,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            ServiceSecurityParameters parameters,
            out string strEndpointAddress)
        {
            // Same binding as the overload above, with no securityEnabled argument; security here
            // reaches the host only through the parameters passed on.
            var binding = EndpointHelper.CreateBindingFromEndpointString(
                strBaseAddress,
                strBinding,
                closeTimeout: TimeSpan.FromHours(1.0),
                receiveTimeout: TimeSpan.FromHours(1.0),
                openTimeout: TimeSpan.FromHours(5.0),
                sendTimeout: TimeSpan.FromHours(1.0),
                bReliable: bReliable,
                bTransactionFlow: false,
                portSharingEnabled: EndpointHelper.TcpPortSharingEnabled);

            // Passes bReliable and the caller's security parameters; the overload used here
            // leaves applyWellKnownApplicationBehavior false. The binding built above also
            // carries bReliable.
            return StartCallback(strBaseAddress, binding, serviceClass, serviceInterface, bReliable, null, parameters, out strEndpointAddress);
        }

        /// <summary>
        ///     Create a NetTcpBinding callback on a worker thread and return its thread ID
        /// </summary>
        /// <param name="strBaseAddress"></param>
        /// <param name="strBinding"></param>
        /// <param name="serviceClass">typeof(service implementation)</param>
        /// <param name="serviceInterface">typeof(service contract)</param>
        /// <param name="bReliable"></param>
        /// <param name="applyWellKnownApplicationBehavior"></param>
        /// <param name="strEndpointAddress">the endpoint URI of the callback</param>
        /// <returns>the worker thread ID</returns>
        public static int StartCallback(
            string strBaseAddress,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            bool applyWellKnownApplicationBehavior,
            out string strEndpointAddress)
        {
            // Security is switched off on the binding explicitly, and no ServiceSecurityParameters
            // reach the host either.
            var binding = EndpointHelper.CreateBindingFromEndpointString(
                strBaseAddress,
                strBinding,
                closeTimeout: TimeSpan.FromHours(1.0),
                receiveTimeout: TimeSpan.FromHours(1.0),
                openTimeout: TimeSpan.FromHours(5.0),
                sendTimeout: TimeSpan.FromHours(1.0),
                bReliable: bReliable,
                bTransactionFlow: false,
                portSharingEnabled: EndpointHelper.TcpPortSharingEnabled,
                tcpListenBacklogSize: EndpointHelper.TcpListenBackLogSize,
                securityEnabled: false);

            // Routes through the single-address Binding overload and from there to the list form
            // with a null security parameter.
            return StartCallback(strBaseAddress, binding, serviceClass, serviceInterface, bReliable, null, applyWellKnownApplicationBehavior,
                out strEndpointAddress);
        }

        /// <summary>
        ///     Create a NetTcpBinding callback on a worker thread and return its thread ID
        /// </summary>
        /// <param name="strEndpointAddressList">the endpoint URI of the callback</param>
        /// <returns>the worker thread ID</returns>
        public static int StartCallback(
            List<string> strBaseAddressList,
            object serviceImplementation,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            out List<string> strEndpointAddressList)
        {
            // Fills the optional settings with defaults: allowDifferentPort and usePortSharing
            // null, applyWellKnownApplicationBehavior false and, one level down, no security
            // parameters.
            return StartCallback(strBaseAddressList, serviceImplementation, strBinding, serviceClass, serviceInterface,
                bReliable, null, false, null, out strEndpointAddressList);
        }

        /// <summary>
        ///     Create a NetTcpBinding callback on a worker thread and return its thread ID
        /// </summary>
        /// <param name="strEndpointAddressList">the endpoint URI of the callback</param>
        /// <returns>the worker thread ID</returns>
        public static int StartCallback(
            List<string> strBaseAddressList,
            object serviceImplementation,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            bool applyWellKnownApplicationBehavior,
            bool? usePortSharing,
            out List<string> strEndpointAddressList)
        {
            // Adds a null security parameter and forwards everything else unchanged.
            return StartCallback(strBaseAddressList, serviceImplementation, strBinding, serviceClass, serviceInterface,
                bReliable, allowDifferentPort, applyWellKnownApplicationBehavior, usePortSharing,
                null, out strEndpointAddressList);
        }

        /// <summary>
        /// Start the callback
        /// </summary>
        /// <param name="strBaseAddressList"></param>
        /// <param name="serviceImplementation"></param>
        /// <param name="strBinding"></param>
        /// <param name="serviceClass"></param>
        /// <param name="serviceInterface"></param>
        /// <param name="bReliable"></param>
        /// <param name="allowDifferentPort"></param>
        /// <param name="applyWellKnownApplicationBehavior"></param>
        /// <param name="usePortSharing"></param>
        /// <param name="parameters">specify authentication method if you would like </param>
        /// <param name="strEndpointAddressList"></param>
        /// <returns></returns>
        public static int StartCallback(
            List<string> strBaseAddressList,
            object serviceImplementation,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            bool applyWellKnownApplicationBehavior,
            bool? usePortSharing,
            ServiceSecurityParameters parameters,
            out List<string> strEndpointAddressList)
        {
            // UsePortSharing is copied as given, null included; StartCallbackNew replaces a null
            // with EndpointHelper.TcpPortSharingEnabled before starting a host.
            var callbackParameters = new CallbackParameters(strBaseAddressList, serviceImplementation, serviceInterface,
                bReliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
            {
                UsePortSharing = usePortSharing,
            };

            var threadId = StartCallbackNew(callbackParameters);
            // Reads the keys StartCallbackNew added to HostedListenUrisAndEndpoints, which belong
            // to the host whose id it returned, whether reused or new.
            strEndpointAddressList = callbackParameters.HostedListenUrisAndEndpoints.Keys.ToList();

            return threadId;
        }

        /// <summary>
        /// Returns the managed thread id of a host serving the request: a registered host that
        /// already lists one of the requested listen URIs, or a new WorkerHost started for these
        /// parameters. On return HostedListenUrisAndEndpoints holds that host's URI-to-endpoint
        /// pairs. Any failure is logged, a new host already registered is stopped, and the
        /// exception is rethrown.
        /// </summary>
        public static int StartCallbackNew(CallbackParameters callbackParameters)
        {
            // -1 marks that no worker exists yet, which StopCallback(int) ignores in the catch
            // block below.
            var threadId = -1;
            // Tracks whether this thread still owns the monitor, so the finally block releases it
            // only on paths that did not already call Monitor.Exit.
            var lockTaken = false;

            try
            {
                // Held until the new host is registered, so a concurrent caller's check below sees it.
                Monitor.Enter(AllHosts, ref lockTaken);
                //If we have an endpoint address, check if we're already hosting that endpoint
                foreach (var arItem in callbackParameters.ListenUrisAndEndpoints)
                {
                    var listenUri = arItem.Key;
                    // An empty listen URI means the caller gave no address. The first endpoint of
                    // the configured service whose name equals the full type name of
                    // ServiceClassType (or of ServiceImplementation when ServiceClassType is null)
                    // is then used, but only to look for an existing host. The
                    // worker below is still started with the unchanged ListenUrisAndEndpoints.
                    if (string.IsNullOrEmpty(listenUri))
                    {
                        // Reads the system.serviceModel group from the site's root web.config
                        // under ASP.NET hosting, and from the executable's config file otherwise;
                        // the file is opened again for each entry with an empty URI.
                        var sectionGroup = ServiceModelSectionGroup.GetSectionGroup(
                            HostingEnvironment.IsHosted
                                ? WebConfigurationManager.OpenWebConfiguration("~")
                                : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
                        // A missing group or services section leaves listenUri empty, so no reuse
                        // check is made for this entry.
                        var servicesSection = sectionGroup?.Services;
                        if (servicesSection != null)
                        {
                            foreach (ServiceElement serviceElement in servicesSection.Services)
                            {
                                // Compared with Type.ToString(), the full type name: a
                                // ServiceClassType of typeof(Foo.Bar) matches a service element
                                // named "Foo.Bar". The instance's type is used only when
                                // ServiceClassType is null.
                                if (serviceElement.Name == (callbackParameters.ServiceClassType ?? callbackParameters.ServiceImplementation.GetType()).ToString())
                                {
                                    // Only the first endpoint of the matched service is
                                    // considered; the loop stops at the first matching service.
                                    listenUri = serviceElement.Endpoints[0].Address.ToString();
                                    break;
                                }
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(listenUri))
                    {
                        // Monitor is re-entrant, so taking the lock this thread already holds
                        // neither blocks nor releases the outer hold.
                        lock (AllHosts)
                        {
                            // A host matches when its own URI map has this listen URI as a key;
                            // the first match ends the search and the method.
                            foreach (var host in AllHosts.Values.Where(host => host.ListenUrisAndEndpoints.ContainsKey(listenUri)))
                            {
                                foreach (var pair in host.ListenUrisAndEndpoints)
                                {
                                    // All of the matched host's pairs are reported, not just the
                                    // requested one, and their keys are copied as stored, without
                                    // the ReplaceLocalhost step applied to new hosts below.
                                    callbackParameters.HostedListenUrisAndEndpoints.Add(pair.Key, pair.Value);
                                }
                                // Returning here still runs the finally block, which exits the
                                // outer monitor because lockTaken is still true.
                                return host.ManagedThreadId;
                            }
                        }
                    }
                }

                // Reached only when no requested URI is already hosted. The monitor stays held
                // until the host is registered, so a concurrent caller asking for the same URI
                // waits and then finds it instead of starting a second host.
                var wh = new WorkerHost();
                // Handed to Start and awaited below; it starts unsignaled.
                var mre = new ManualResetEvent(false);

                // Resolved here so both Start calls can read UsePortSharing.Value without a null
                // check.
                if (callbackParameters.UsePortSharing == null)
                {
                    callbackParameters.UsePortSharing = EndpointHelper.TcpPortSharingEnabled;
                }

                // With no instance, the host is built from ServiceClassType; otherwise the given
                // instance is hosted.
                if (callbackParameters.ServiceImplementation == null)
                {
                    wh.Start(callbackParameters.ListenUrisAndEndpoints, callbackParameters.ServiceClassType,
                        callbackParameters.InterfaceType, mre, callbackParameters.UsePortSharing.Value,
                        callbackParameters.Reliable, callbackParameters.AllowDifferentPort,
                        callbackParameters.ApplyWellKnownApplicationBehavior,
                        callbackParameters.ServiceSecurityParameters);
                }
                else
                {
                    wh.Start(callbackParameters.ListenUrisAndEndpoints, callbackParameters.ServiceImplementation,
                        callbackParameters.InterfaceType, mre, callbackParameters.UsePortSharing.Value,
                        callbackParameters.Reliable, callbackParameters.AllowDifferentPort,
                        callbackParameters.ApplyWellKnownApplicationBehavior,
                        callbackParameters.ServiceSecurityParameters);
                }

                // The worker's thread id becomes the registry key and the value returned to the
                // caller.
                threadId = wh.ManagedThreadId;

                lock (AllHosts)
                {
                    // Registered before the wait, so a failed start can still be found and stopped
                    // through StopCallback in the catch block.
                    AllHosts.Add(threadId, wh);
                }
                // Released before the wait: holding AllHosts while a host opens would stall every
                // other start, stop and query in the process for as long as opening takes.
                Monitor.Exit(AllHosts);
                // Cleared so the finally block does not exit a monitor this thread no longer owns.
                lockTaken = false;
                // Blocks with no timeout until the event handed to Start is set.
                mre.WaitOne();
                mre.Close();

                // A start failure is read from the host's ExceptionOnStartHost property, not
                // caught on this thread, so it is rethrown here wrapped with its message; the
                // catch block below then stops the registered host.
                if (wh.ExceptionOnStartHost != null)
                {
                    throw new ApplicationException("Callback host could not be started: " + wh.ExceptionOnStartHost.Message,
                        wh.ExceptionOnStartHost);
                }

                foreach (var pair in wh.ListenUrisAndEndpoints)
                {
                    // Each listen URI passes through EndpointHelper.ReplaceLocalhost before it is
                    // reported to the caller.
                    callbackParameters.HostedListenUrisAndEndpoints.Add(
                        EndpointHelper.ReplaceLocalhost(pair.Key), pair.Value);
                }

                return threadId;
            }
            catch (Exception e)
            {
                // Every failure is logged once here, including the wrapped start exception thrown
                // above.
                Logger.DoLog("StartCallback got exception: " + e);
                // With threadId still -1 (failure before Start returned) this does nothing;
                // otherwise it kills the new host and removes it from AllHosts.
                StopCallback(threadId);
                throw;
            }
            finally
            {
                // True only when an exception is thrown before the explicit Monitor.Exit above, or
                // when the reuse path returns early.
                if (lockTaken)
                {
                    Monitor.Exit(AllHosts);
                }
            }
        }

        /// <summary>
        /// Hosts an existing service instance at a single address. The binding string and the
        /// service class go down as null, and the first reported endpoint becomes
        /// strEndpointAddress.
        /// </summary>
        public static int StartCallback(
            string strBaseAddress,
            object serviceImplementation,
            Type serviceInterface,
            bool bReliable,
            out string strEndpointAddress)
        {
            try
            {
                strEndpointAddress = string.Empty;

                List<string> endpointAddressList;
                var ret = StartCallback(new List<string> { strBaseAddress }, serviceImplementation, null, null,
                    serviceInterface, bReliable, out endpointAddressList);

                if (endpointAddressList != null && endpointAddressList.Count > 0)
                {
                    strEndpointAddress = endpointAddressList[0];
                }

                return ret;
            }
            catch (Exception e)
            {
                // StartCallbackNew has already logged this failure, so one failed start produces
                // two log entries.
                Logger.DoLog("StartCallback got exception: " + e);
                throw;
            }
        }

        /// <summary>
        /// Like the overload above but with security parameters; allowDifferentPort and
        /// usePortSharing go down as null and applyWellKnownApplicationBehavior as false.
        /// </summary>
        public static int StartCallback(
            string strBaseAddress,
            object serviceImplementation,
            Type serviceInterface,
            bool bReliable,
            ServiceSecurityParameters parameters,
            out string strEndpointAddress)
        {
            try
            {
                strEndpointAddress = string.Empty;

                List<string> endpointAddressList;
                var ret = StartCallback(new List<string> { strBaseAddress }, serviceImplementation, null, null,
                    serviceInterface, bReliable, null, false, null, parameters, out endpointAddressList);

                if (endpointAddressList != null && endpointAddressList.Count > 0)
                {
                    strEndpointAddress = endpointAddressList[0];
                }

                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("StartCallback got exception: " + e);
                throw;
            }
        }

        /// <summary>
        /// The bool allowDifferentPort converts to bool?, so an explicit true or false always
        /// reaches the host instead of the null the other single-address overloads pass.
        /// </summary>
        public static int StartCallback(
            string strBaseAddress,
            object serviceImplementation,
            Type serviceInterface,
            bool bReliable,
            bool allowDifferentPort,
            ServiceSecurityParameters parameters,
            out string strEndpointAddress)
        {
            try
            {
                strEndpointAddress = string.Empty;

                List<string> endpointAddressList;
                var ret = StartCallback(new List<string> { strBaseAddress }, serviceImplementation, null, null,
                    serviceInterface, bReliable, allowDifferentPort, false, null, parameters, out endpointAddressList);

                if (endpointAddressList != null && endpointAddressList.Count > 0)
                {
                    strEndpointAddress = endpointAddressList[0];
                }

                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("StartCallback got exception: " + e);
                throw;
            }
        }

        /// <summary>
        /// Exposes every option except security parameters, which go down as null.
        /// </summary>
        public static int StartCallback(
            string strBaseAddress,
            object serviceImplementation,
            Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            bool applyWellKnownApplicationBehavior,
            bool? usePortSharing,
            out string strEndpointAddress)
        {
            try
            {
                strEndpointAddress = string.Empty;

                List<string> endpointAddressList;
                var ret = StartCallback(new List<string> { strBaseAddress }, serviceImplementation, null, null,
                    serviceInterface, bReliable, allowDifferentPort, applyWellKnownApplicationBehavior, usePortSharing, null,
                    out endpointAddressList);

                if (endpointAddressList != null && endpointAddressList.Count > 0)
                {
                    strEndpointAddress = endpointAddressList[0];
                }

                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("StartCallback got exception: " + e);
                throw;
            }
        }

        /// <summary>
        /// The fullest single-address form for an instance; every argument is forwarded unchanged.
        /// </summary>
        public static int StartCallback(
            string strBaseAddress,
            object serviceImplementation,
            Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            bool applyWellKnownApplicationBehavior,
            bool? usePortSharing,
            ServiceSecurityParameters parameters,
            out string strEndpointAddress)
        {
            try
            {
                strEndpointAddress = string.Empty;

                List<string> endpointAddressList;
                var ret = StartCallback(new List<string> { strBaseAddress }, serviceImplementation, null, null,
                    serviceInterface, bReliable, allowDifferentPort, applyWellKnownApplicationBehavior, usePortSharing,
                    parameters, out endpointAddressList);

                if (endpointAddressList != null && endpointAddressList.Count > 0)
                {
                    strEndpointAddress = endpointAddressList[0];
                }

                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("StartCallback got exception: " + e);
                throw;
            }
        }

        /// <summary>
        /// Single-address wrapper for a prepared Binding; forwards
        /// applyWellKnownApplicationBehavior false and, one level down, no security parameters.
        /// </summary>
        public static int StartCallback(
            string strBaseAddress,
            Binding binding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            out string strEndpointAddress)
        {
            var strBaseAddressList = new List<string> { strBaseAddress };
            strEndpointAddress = string.Empty;

            try
            {
                List<string> endpointAddressList;
                var ret = StartCallback(strBaseAddressList, binding, serviceClass, serviceInterface, bReliable, allowDifferentPort, false,
                    out endpointAddressList);

                if (endpointAddressList != null && endpointAddressList.Count > 0)
                {
                    strEndpointAddress = endpointAddressList[0];
                }

                return ret;
            }
            catch (Exception e)
            {
                // StartCallbackNew has already logged this failure once, so it appears twice in
                // the log.
                Logger.DoLog("StartCallback got exception: " + e);
                throw;
            }
        }

        /// <summary>
        /// Forwards the security parameters with applyWellKnownApplicationBehavior false.
        /// </summary>
        public static int StartCallback(
            string strBaseAddress,
            Binding binding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            ServiceSecurityParameters parameters,
            out string strEndpointAddress)
        {
            var strBaseAddressList = new List<string> { strBaseAddress };
            strEndpointAddress = string.Empty;

            try
            {
                List<string> endpointAddressList;
                var ret = StartCallback(strBaseAddressList, binding, serviceClass, serviceInterface, bReliable, allowDifferentPort, false, parameters,
                    out endpointAddressList);

                if (endpointAddressList != null && endpointAddressList.Count > 0)
                {
                    strEndpointAddress = endpointAddressList[0];
                }

                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("StartCallback got exception: " + e);
                throw;
            }
        }

        /// <summary>
        /// Forwards applyWellKnownApplicationBehavior with no security parameters.
        /// </summary>
        public static int StartCallback(
            string strBaseAddress,
            Binding binding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            bool applyWellKnownApplicationBehavior,
            out string strEndpointAddress)
        {
            var strBaseAddressList = new List<string> { strBaseAddress };
            strEndpointAddress = string.Empty;

            try
            {
                List<string> endpointAddressList;
                var ret = StartCallback(strBaseAddressList, binding, serviceClass, serviceInterface, bReliable, allowDifferentPort,
                    applyWellKnownApplicationBehavior,
                    out endpointAddressList);

                if (endpointAddressList != null && endpointAddressList.Count > 0)
                {
                    strEndpointAddress = endpointAddressList[0];
                }

                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("StartCallback got exception: " + e);
                throw;
            }
        }

        /// <summary>
        /// Start callback with applyWellKnownApplicationBehavior = false
        /// </summary>
        /// <param name="strBaseAddressList"></param>
        /// <param name="binding"></param>
        /// <param name="serviceClass"></param>
        /// <param name="serviceInterface"></param>
        /// <param name="bReliable"></param>
        /// <param name="allowDifferentPort"></param>
        /// <param name="strEndpointAddressList"></param>
        /// <returns></returns>
        public static int StartCallback(List<string> strBaseAddressList, Binding binding, Type serviceClass, Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            out List<string> strEndpointAddressList)
        {
            return StartCallback(strBaseAddressList, binding, serviceClass, serviceInterface, bReliable,
                allowDifferentPort,
                false,
                out strEndpointAddressList);
        }

        public static int StartCallback(List<string> strBaseAddressList, Binding binding, Type serviceClass, Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            bool applyWellKnownApplicationBehavior,
            out List<string> strEndpointAddressList)
        {
            // Adds a null security parameter and forwards the rest unchanged.
            return StartCallback(strBaseAddressList, binding, serviceClass, serviceInterface, bReliable,
                allowDifferentPort,
                applyWellKnownApplicationBehavior,
                null,
                out strEndpointAddressList);
        }

        /// <summary>
        /// Every Binding-based overload ends here. The binding, service class and flags go into
        /// CallbackParameters, port sharing is set from EndpointHelper.TcpPortSharingEnabled rather
        /// than left null, and the listen URIs of the host StartCallbackNew returns are copied out.
        /// </summary>
        public static int StartCallback(List<string> strBaseAddressList, Binding binding, Type serviceClass, Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            bool applyWellKnownApplicationBehavior,
            ServiceSecurityParameters parameters,
            out List<string> strEndpointAddressList)
        {
            var callbackParameters = new CallbackParameters(strBaseAddressList, binding, serviceClass, serviceInterface, bReliable,
                allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
            {
                UsePortSharing = EndpointHelper.TcpPortSharingEnabled
            };

            var threadId = StartCallbackNew(callbackParameters);
            // Copies the keys into a fresh list, so the caller's list does not change if the
            // parameters object is changed later.
            strEndpointAddressList = new List<string>(callbackParameters.HostedListenUrisAndEndpoints.Keys);

            return threadId;
        }

        /// <summary>
        ///     Create a NetTcpBinding client status callback on a worker thread and return its thread ID
        /// </summary>
        /// <param name="strBaseAddress"></param>
        /// <param name="strBinding"></param>
        /// <param name="serviceClass">typeof(service implementation)</param>
        /// <param name="serviceInterface">typeof(service contract)</param>
        /// <param name="strClientId"></param>
        /// <param name="strEndpointAddress">the endpoint URI of the callback</param>
        /// <returns>the worker thread ID</returns>
        public static int StartClientStatusCallback(
            string strBaseAddress,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            string strClientId,
            out string strEndpointAddress)
        {
            // Passes the address as the listen URI and a null endpoint address.
            return StartClientStatusCallbackNew(
                strBaseAddress,
                null,
                serviceClass,
                serviceInterface,
                strClientId,
                out strEndpointAddress);
        }

        /// <summary>
        ///     Create (or return the existing) callback on a worker thread and return its thread ID
        /// </summary>
        /// <param name="listenUri"></param>
        /// <param name="endpointAddress"></param>
        /// <param name="serviceClass">typeof(service implementation)</param>
        /// <param name="serviceInterface">typeof(service contract)</param>
        /// <param name="strClientId"></param>
        /// <param name="strEndpointAddress">the endpoint URI of the callback</param>
        /// <returns>the worker thread ID</returns>
        public static int StartClientStatusCallbackNew(
            string listenUri,
            string endpointAddress,
            Type serviceClass,
            Type serviceInterface,
            string strClientId,
            out string strEndpointAddress)
        {
            // -1 keeps the StopCallback call in the catch block a no-op when the failure comes
            // before a worker exists.
            var threadId = -1;

            try
            {
                strEndpointAddress = string.Empty;
                // An empty listenUri falls back to the first endpoint of the configured service
                // named after serviceClass; the result is used for the reuse check and for
                // reporting a reused host.
                var strAddress = listenUri;
                if (string.IsNullOrEmpty(strAddress))
                {
                    var sectionGroup = ServiceModelSectionGroup.GetSectionGroup(
                        HostingEnvironment.IsHosted
                            ? WebConfigurationManager.OpenWebConfiguration("~")
                            : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
                    var servicesSection = sectionGroup?.Services;
                    if (servicesSection != null)
                    {
                        foreach (ServiceElement serviceElement in servicesSection.Services)
                        {
                            // Matched on serviceClass.ToString(), so with an empty listenUri and a
                            // config section present, a null serviceClass throws
                            // NullReferenceException here.
                            if (serviceElement.Name == serviceClass.ToString())
                            {
                                strAddress = serviceElement.Endpoints[0].Address.ToString();
                                break;
                            }
                        }
                    }
                }

                lock (AllHosts)
                {
                    // Matches on each host's ListenUri property with string equality, not on its
                    // URI map as StartCallbackNew does. A reused host is reported with strAddress
                    // as resolved above, without ReplaceLocalhost.
                    foreach (var host in AllHosts.Values.Where(host => host.ListenUri == strAddress))
                    {
                        strEndpointAddress = strAddress;
                        return host.ManagedThreadId;
                    }
                }
                
                // The client id is stored on the host so StopClientStatusCallbackReturnThreadId
                // can find it later.
                var wh = new WorkerHost(strClientId);
                // Keyed by listenUri as passed in; the config-resolved strAddress is not used for
                // a new host.
                var listenUriList = new Dictionary<string, string> { { listenUri, endpointAddress } };
                var mre = new ManualResetEvent(false);
                // Client status hosts are always reliable, use the process port-sharing default,
                // leave allowDifferentPort null, skip the well-known behavior and get no security
                // parameters.
                wh.Start(listenUriList, serviceClass, serviceInterface, mre, EndpointHelper.TcpPortSharingEnabled, true, null, false, null);
                threadId = wh.ManagedThreadId;

                lock (AllHosts)
                {
                    // Registered before the wait so the catch block can stop the host if its start
                    // fails.
                    AllHosts.Add(threadId, wh);
                }
                // No monitor is held during this wait, so other callers are not blocked while the
                // host starts.
                mre.WaitOne();
                mre.Close();

                if (wh.ExceptionOnStartHost != null)
                {
                    throw new ApplicationException("Client Status Callback host could not be started: " + wh.ExceptionOnStartHost.Message, wh.ExceptionOnStartHost);
                }

                // Reports the new host's ListenUri after ReplaceLocalhost.
                strEndpointAddress = EndpointHelper.ReplaceLocalhost(wh.ListenUri);

                return threadId;
            }
            catch (Exception e)
            {
                Logger.DoLog("StartCallback got exception: " + e);
                StopCallback(threadId);
                throw;
            }
        }

        /// <summary>
        /// returns true if a callback host is registered for threadId
        /// </summary>
        /// <param name="threadId"></param>
        /// <returns></returns>
        public static bool IsAlive(int threadId)
        {
            // Checks registration only: a host leaves AllHosts through the stop methods or
            // ReleaseAllWorkers, not when its worker thread ends.
            lock (AllHosts)
            {
                return AllHosts.ContainsKey(threadId);
            }
        }

        public static void StopCallback(int threadId)
        {
            // Rejects zero as well as negatives; the two-argument overload lets zero through to
            // the lookup, where it is not found and a warning is logged.
            if (threadId <= 0)
            {
                return;
            }
            StopCallback(threadId, TimeSpan.Zero);
        }

        public static void StopCallback(int threadId, TimeSpan closeTimeout)
        {
            if (threadId < 0)
            {
                return;
            }
            lock (AllHosts)
            {
                if (AllHosts.ContainsKey(threadId))
                {
                    // Kill runs inside the lock, so whatever time it spends with closeTimeout is
                    // spent holding AllHosts and other callers wait for it.
                    AllHosts[threadId].Kill(closeTimeout);
                    AllHosts.Remove(threadId);
                }
                else
                {
                    // An unknown id only logs a warning; nothing is thrown.
                    Logger.DoLog(Logger.LogLevel.Warn, "Did not find Callback for thread ID " + threadId);
                }
            }
        }

        public static void StopClientStatusCallback(string clientId)
        {
            // Same as StopClientStatusCallbackReturnThreadId, with the returned thread id
            // discarded.
            StopClientStatusCallbackReturnThreadId(clientId);
        }

        public static int StopClientStatusCallbackReturnThreadId(string clientId)
        {
            lock (AllHosts)
            {
                // -1 means no host matched; managed thread ids are positive, so it never clashes
                // with a real key.
                var threadId = -1;
                foreach (var host in AllHosts)
                {
                    // Compares by string value; only the first host with an equal ClientId is
                    // killed, and a null clientId matches a host whose ClientId is null.
                    if (host.Value.ClientId != clientId)
                    {
                        continue;
                    }

                    host.Value.Kill(TimeSpan.Zero);
                    threadId = host.Key;
                    // Leaving the loop before the Remove below avoids changing the dictionary
                    // while it is being enumerated.
                    break;
                }

                if (threadId > -1)
                {
                    AllHosts.Remove(threadId);
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Did not find ClientStatusCallback for client ID " + clientId);
                }

                // Callers get -1 when nothing was found, after the warning above has been logged.
                return threadId;
            }
        }

        public static string GetHostAddress(int threadId)
        {
            lock (AllHosts)
            {
                WorkerHost host;
                // An unknown id yields an empty string rather than an exception.
                if (AllHosts.TryGetValue(threadId, out host))
                {
                    return EndpointHelper.ReplaceLocalhost(host.ListenUri);
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Reports the static registry; nothing of this instance is involved.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                Dictionary<int, WorkerHost> callbackList;
                lock (AllHosts)
                {
                    // Formats a copy taken under the lock, so Log() runs without holding AllHosts.
                    callbackList = new Dictionary<int, WorkerHost>(AllHosts);
                }
                // Any exception from the copy or from Log() is swallowed, and whatever the builder
                // holds so far, possibly nothing, is returned.
                sb.AppendFormat("Current Hosts: {0}", callbackList.Log());
            }
            catch
            {
                // ignored
            }
            return sb.ToString();
        }
        #endregion
    }
}
