#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Text;
using System.Threading;
using System.Web.Hosting;
using System.Web.Configuration;
using Cyretix.As.Oib.Common.Proxy.Logging;

#endregion

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Static registry of callback service hosts. Each host runs on its own background thread and
    /// is identified by that thread's managed id. Start methods reuse a running host with the same
    /// address instead of opening a second one.
    /// </summary>
    public class ThreadedCallbackHost
    {
        #region Attributes

        /// <summary>
        /// Registry of running hosts, keyed by the managed thread id of each host's background
        /// thread. It is static, so every caller in the process shares it, and every read or write
        /// takes a lock on this dictionary.
        /// </summary>
        private static readonly Dictionary<int, WorkerHost> ListHosts = new Dictionary<int, WorkerHost>();

        #endregion

        #region Callback

        /// <summary>
        ///     This function will start a callback host for an interface with the passed binding string in a background STA
        ///     thread
        /// </summary>
        /// <param name="strBaseAddress">Address in form of net.tcp://localhost:8080/SomeAddress</param>
        /// <param name="strBinding">Binding string</param>
        /// <param name="serviceClass">Service class base address, if null the strBaseAddress is used</param>
        /// <param name="serviceInterface">Service interface</param>
        /// <param name="strEndpointAddress">Enpoint address if the callback host could be started</param>
        /// <returns>-1 if callback could not be started, positive number to indicate an active host</returns>
        public static int StartCallback(
          string strBaseAddress,
          string strBinding,
          Type serviceClass,
          Type serviceInterface,
          out string strEndpointAddress)
        {
            return StartCallback(strBaseAddress, strBinding, serviceClass, serviceInterface, true, out strEndpointAddress);
        }

        public static int StartCallback(
          string strBaseAddress,
          string strBinding,
          Type serviceClass,
          Type serviceInterface,
         bool bReliable,
          out string strEndpointAddress)
        {
            // Binding built with three one-hour timeouts and one unlimited timeout, in the order
            // CreateBindingFromEndpointString expects. allowDifferentPort is left null.
            Binding binding = EndpointHelper.CreateBindingFromEndpointString(strBaseAddress, strBinding, TimeSpan.FromHours(1.0), TimeSpan.FromHours(1.0), TimeSpan.MaxValue, TimeSpan.FromHours(1.0), bReliable, false, EndpointHelper.TcpPortSharingEnabled);
            return StartCallback(strBaseAddress, binding, serviceClass, serviceInterface, bReliable, new bool?(), out strEndpointAddress);
        }
        
        public static int StartCallback(
          string strBaseAddress,
          string strBinding,
          Type serviceClass,
          Type serviceInterface,
          bool bReliable,
          bool applyWellKnownApplicationBehavior,
          out string strEndpointAddress)
        {
            // Same binding as the overload above, but applyWellKnownApplicationBehavior is
            // forwarded instead of defaulting to false.
            Binding binding = EndpointHelper.CreateBindingFromEndpointString(strBaseAddress, strBinding, TimeSpan.FromHours(1.0), TimeSpan.FromHours(1.0), TimeSpan.MaxValue, TimeSpan.FromHours(1.0), bReliable, false, EndpointHelper.TcpPortSharingEnabled);
            return StartCallback(strBaseAddress, binding, serviceClass, serviceInterface, bReliable, new bool?(), applyWellKnownApplicationBehavior, out strEndpointAddress);
        }

        /// <summary>
        ///     This function will start a callback host for an interface with the passed binding string in a background STA
        ///     thread
        /// </summary>
        /// <param name="strBaseAddressList">List of addresses in form of net.tcp://localhost:8080/SomeAddress</param>
        /// <param name="strBinding">Binding string</param>
        /// <param name="serviceClass">Service class base address, if null the strBaseAddress is used</param>
        /// <param name="serviceInterface">Service interface</param>
        /// <param name="bReliable">Boolean indication whether a reliable binding should be used</param>
        /// <param name="strEndpointAddressList">Enpoint address if the callback host could be started</param>
        /// <returns>-1 if callback could not be started, positive number to indicate an active host</returns>
        public static int StartCallback(
          List<string> strBaseAddressList,
          object serviceImplementation,
          string strBinding,
          Type serviceClass,
          Type serviceInterface,
          bool bReliable,
          out List<string> strEndpointAddressList)
        {
            // Defaults: allowDifferentPort null, applyWellKnownApplicationBehavior false, and
            // usePortSharing null, which falls back to EndpointHelper.TcpPortSharingEnabled.
            return StartCallback(strBaseAddressList, serviceImplementation, strBinding, serviceClass, serviceInterface, bReliable, new bool?(), false, new bool?(), out strEndpointAddressList);
        }

        /// <summary>
        ///     This function will start a callback host for an interface with the passed binding string in a background STA
        ///     thread
        /// </summary>
        /// <param name="strBaseAddressList">List of addresses in form of net.tcp://localhost:8080/SomeAddress</param>
        /// <param name="strBinding">Binding string</param>
        /// <param name="serviceClass">Service class base address, if null the strBaseAddress is used</param>
        /// <param name="serviceInterface">Service interface</param>
        /// <param name="bReliable">Boolean indication whether a reliable binding should be used</param>
        /// <param name="strEndpointAddressList">Enpoint address if the callback host could be started</param>
        /// <param name="allowDifferentPort">To decide which port should be allocated automatic or with the given port</param>
        /// <param name="usePortSharing">Enable/Disable Port Sharing</param>
        /// <param name="applyWellKnownApplicationBehavior">Enable/Disable ApplyWellKnownApplicationBehavior</param>
        /// <returns>-1 if callback could not be started, positive number to indicate an active host</returns>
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
            // -1 until the new host is registered, so a failure before that makes the
            // StopCallback(key) in the catch a no-op, because StopCallback(int) ignores ids below
            // 1.
            int key = -1;
            bool lockTaken = false;
            try
            {
                strEndpointAddressList = new List<string>();
                Monitor.Enter(ListHosts, ref lockTaken);
                // Addresses are checked one by one. The first one that matches a registered host
                // returns that host's id, no new host is started, and strEndpointAddressList stays
                // empty.
                foreach (string baseAddress in strBaseAddressList)
                {
                    var strBaseAddress = baseAddress;
                    // An empty entry is resolved from the serviceModel services section: the first
                    // service whose Name equals serviceClass.ToString(), taking that service's
                    // first endpoint. The resolved value is used only for the duplicate check
                    // below. Start receives strBaseAddressList as passed in.
                    if (string.IsNullOrEmpty(strBaseAddress))
                    {
                        //Try to find the service address in the configuration
                        var configuration = HostingEnvironment.IsHosted
                          ? WebConfigurationManager.OpenWebConfiguration("~")
                          : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        ServiceModelSectionGroup sectionGroup =
                          ServiceModelSectionGroup.GetSectionGroup(configuration);
                        if (sectionGroup != null)
                        {
                            ServicesSection services = sectionGroup.Services;
                            if (services != null)
                            {
                                foreach (ServiceElement service in services.Services)
                                {
                                    if (service.Name == (serviceClass ?? serviceImplementation.GetType()).ToString())
                                    {
                                        strBaseAddress = service.Endpoints[0].Address.ToString();
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //are we running already?
                    //dont allow other threads which modify the list
                    lock (ListHosts)
                    {
                        //is there an entry which contains our address?
                        foreach (WorkerHost host in ListHosts.Values)
                        {
                            if (host.HostAddress == strBaseAddress)
                            {
                                //Host is already active, return ThreadId
                                //make sure that it is running until the connection is closed!!!!
                                return host.ManagedThreadId;
                            }
                        }
                    }
                }

                //not active, create a new one
                var workerHost = new WorkerHost();

                //create wait handle to wait until background thread is started gracefully
                var eventCreateReady = new ManualResetEvent(false);

                //background STA thread
                if (!usePortSharing.HasValue)
                {
                    // A null value falls back to the process-wide EndpointHelper setting. A value
                    // passed in always wins.
                    usePortSharing = EndpointHelper.TcpPortSharingEnabled;
                }

                // Start launches the background thread that opens the host. ManagedThreadId is
                // read afterwards because the id of that thread is the registry key.
                workerHost.Start(strBaseAddressList, strBinding, serviceImplementation,
                  serviceInterface, eventCreateReady,
                  usePortSharing.Value, bReliable, allowDifferentPort, applyWellKnownApplicationBehavior);
                // The host is registered before waiting on eventCreateReady. A startup failure can
                // then be cleaned up by StopCallback(key) in the catch, and a concurrent caller
                // with the same address gets this id instead of starting a second host.
                key = workerHost.ManagedThreadId;

                //add current worker to list of started hosts
                lock (ListHosts)
                {
                    //and add to list
                    ListHosts.Add(key, workerHost);
                }

                //wait for completion of host
                eventCreateReady.WaitOne();
                // The event is used for this one startup only, so it is closed once it has been
                // signalled.
                eventCreateReady.Close();
                // Held until the host is up, so a concurrent caller's duplicate check sees its
                // address.
                Monitor.Exit(ListHosts);
                lockTaken = false;

                //check for exception and send it to caller
                if (workerHost.ExceptionOnStartHost != null)
                {
                    // The worker's exception is wrapped, not rethrown, so the caller keeps the
                    // original as InnerException. The catch below then logs it, kills the host and
                    // removes its registry entry.
                    var ex = new ApplicationException(
                      "Callback host could not be started: " + workerHost.ExceptionOnStartHost.Message,
                      workerHost.ExceptionOnStartHost);
                    throw ex;
                }

                //return endpoint address where 
                strEndpointAddressList.AddRange(workerHost.HostAddresses.Select(EndpointHelper.ReplaceLocalhost));
                // Every address the host actually listens on is returned in order, with localhost
                // replaced. This can differ from the requested addresses.
                return key;
            }
            catch (Exception ex)
            {
                // This also runs for exceptions thrown while resolving the address from
                // configuration. In that case key is still -1 and nothing is stopped.
                Logger.DoLog("StartCallback got exception: " + ex);
                StopCallback(key);
                throw;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(ListHosts);
                }
            }
        }

        /// <summary>
        ///     This function will start a callback host for an interface with the passed binding string in a background STA
        ///     thread
        /// </summary>
        /// <param name="strBaseAddress">Address  in form of net.tcp://localhost:8080/SomeAddress</param>
        /// <param name="serviceImplementation">Service class/implementation</param>
        /// <param name="serviceInterface">Service  interface</param>
        /// <param name="bReliable">Boolean indication whether a reliable binding should be used</param>
        /// <param name="strEndpointAddress">Enpoint address if the callback host could be started</param>
        /// <returns>-1 if callback could not be started, positive number to indicate an active host</returns>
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

                //use with empty string binding type to return tcp or http bindings depending on strEndpointAddress
                List<string> baseAddressList = new List<string> { strBaseAddress };
                List<string> strEndpointAddressList;
                // Passes a null binding string and a null serviceClass. A null string binding is
                // resolved from the scheme of strBaseAddress.
                int key = StartCallback(baseAddressList, serviceImplementation, null, null, serviceInterface, bReliable, out strEndpointAddressList);
                // The list is empty when an existing host was reused. strEndpointAddress then
                // stays empty even though a valid id is returned, and GetHostAddress(key) gives
                // the address.
                if (strEndpointAddressList != null && strEndpointAddressList.Count > 0)
                {
                    strEndpointAddress = strEndpointAddressList[0];
                }

                return key;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                // No StopCallback here. The list overload already stopped its own host before
                // rethrowing.
                throw;
            }
        }

        /// <summary>
        ///     This function will start a callback host for an interface with the passed binding string in a background STA
        ///     thread
        /// </summary>
        /// <param name="strBaseAddress">Address in form of net.tcp://localhost:8080/SomeAddress</param>
        /// <param name="serviceImplementation">Service class/implementation</param>
        /// <param name="serviceInterface">Service  interface</param>
        /// <param name="allowDifferentPort">To decide which port should be allocated automatic or with the given port</param>
        /// <param name="bReliable">Boolean indication whether a reliable binding should be used</param>
        /// <param name="strEndpointAddress">Enpoint address if the callback host could be started</param>
        /// <param name="usePortSharing">Enable/Disable Port Sharing</param>
        /// <param name="applyWellKnownApplicationBehavior">Enable/Disable ApplyWellKnownApplicationBehavior</param>
        /// <returns>-1 if callback could not be started, positive number to indicate an active host</returns>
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

                //use with empty string binding type to return tcp or http bindings depending on strEndpointAddress
                List<string> baseAddressList = new List<string> { strBaseAddress };
                List<string> strEndpointAddressList;
                // Same as the overload above, but forwards port, behavior and port-sharing
                // options. A null usePortSharing is resolved in the list overload.
                int key = StartCallback(baseAddressList, serviceImplementation, null, null, serviceInterface,
                  bReliable, allowDifferentPort, applyWellKnownApplicationBehavior, usePortSharing, out strEndpointAddressList);
                if (strEndpointAddressList != null && strEndpointAddressList.Count > 0)
                {
                    strEndpointAddress = strEndpointAddressList[0];
                }

                return key;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                throw;
            }
        }

        /// <summary>
        ///     This function will start a callback host for an interface with the passed binding string in a background STA
        ///     thread
        /// </summary>
        /// <param name="strBaseAddress">Address in form of net.tcp://localhost:8080/SomeAddress</param>
        /// <param name="serviceClass">Service class base address, if null the strBaseAddress is used</param>
        /// <param name="serviceInterface">Service interface</param>
        /// <param name="allowDifferentPort">To decide which port should be allocated automatic or with the given port</param>
        /// <param name="bReliable">Boolean indication whether a reliable binding should be used</param>
        /// <param name="strEndpointAddress">Enpoint address if the callback host could be started</param>
        /// <returns>-1 if callback could not be started, positive number to indicate an active host</returns>
        public static int StartCallback(
          string strBaseAddress,
          Binding binding,
          Type serviceClass,
          Type serviceInterface,
         bool bReliable,
         bool? allowDifferentPort,
          out string strEndpointAddress)
        {
            //use with empty string binding type to return tcp or http bindings depending on strEndpointAddress
            List<string> baseAddressList = new List<string> { strBaseAddress };
            // Assigned before the try so the out value is an empty string on any path that returns
            // without an address.
            strEndpointAddress = string.Empty;
            try
            {
                List<string> strEndpointAddressList;
                int key = StartCallback(baseAddressList, binding, serviceClass, serviceInterface,
                  bReliable, allowDifferentPort, false, out strEndpointAddressList);
                if (strEndpointAddressList != null && strEndpointAddressList.Count > 0)
                {
                    strEndpointAddress = strEndpointAddressList[0];
                }
                return key;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                throw;
            }
        }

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
            //use with empty string binding type to return tcp or http bindings depending on strEndpointAddress
            List<string> baseAddressList = new List<string> { strBaseAddress };
            // Assigned before the try so the out value is an empty string on any path that returns
            // without an address.
            strEndpointAddress = string.Empty;
            try
            {
                List<string> strEndpointAddressList;
                int key = StartCallback(baseAddressList, binding, serviceClass, serviceInterface,
                  bReliable, allowDifferentPort, applyWellKnownApplicationBehavior, out strEndpointAddressList);
                if (strEndpointAddressList != null && strEndpointAddressList.Count > 0)
                {
                    strEndpointAddress = strEndpointAddressList[0];
                }

                return key;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                throw;
            }
        }

        /// <summary>
        ///     This function will start a callback host for an interface with the passed binding string in a background STA
        ///     thread
        /// </summary>
        /// <param name="strBaseAddressList">List of addresses in form of net.tcp://localhost:8080/SomeAddress</param>
        /// <param name="serviceClass">Service class base address, if null the strBaseAddress is used</param>
        /// <param name="serviceInterface">Service interface</param>
        /// <param name="bReliable">Boolean indication whether a reliable binding should be used</param>
        /// <param name="strEndpointAddressList">Enpoint address if the callback host could be started</param>
        /// <param name="allowDifferentPort">To decide which port should be allocated automatic or with the given port</param>
        /// <returns>-1 if callback could not be started, positive number to indicate an active host</returns>
        public static int StartCallback(
          List<string> strBaseAddressList,
          Binding binding,
          Type serviceClass,
          Type serviceInterface,
         bool bReliable,
         bool? allowDifferentPort,
          out List<string> strEndpointAddressList)
        {
            // applyWellKnownApplicationBehavior defaults to false.
            return StartCallback(strBaseAddressList, binding, serviceClass, serviceInterface,
              bReliable, allowDifferentPort, false, out strEndpointAddressList);
        }

        public static int StartCallback(
          List<string> strBaseAddressList,
          Binding binding,
          Type serviceClass,
          Type serviceInterface,
          bool bReliable,
          bool? allowDifferentPort,
          bool applyWellKnownApplicationBehavior,
          out List<string> strEndpointAddressList)
        {
            int key;
            key = -1;
            // Set before the try so that a reused host returns an empty list, not null.
            strEndpointAddressList = new List<string>();
            bool lockTaken = false;
            try
            {
                Monitor.Enter(ListHosts, ref lockTaken);
                foreach (string baseAddress in strBaseAddressList)
                {
                    var strBaseAddress = baseAddress;
                    if (string.IsNullOrEmpty(strBaseAddress))
                    {
                        //Try to find the service address in the configuration
                        var configuration = HostingEnvironment.IsHosted
                          ? WebConfigurationManager.OpenWebConfiguration("~")
                          : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        ServiceModelSectionGroup sectionGroup =
                            ServiceModelSectionGroup.GetSectionGroup(configuration);
                        if (sectionGroup != null)
                        {
                            ServicesSection services = sectionGroup.Services;
                            if (services != null)
                            {
                                foreach (ServiceElement service in services.Services)
                                {
                                    if (service.Name == serviceClass.ToString())
                                    {
                                        strBaseAddress = service.Endpoints[0].Address.ToString();
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //are we running already?
                    //dont allow other threads which modify the list
                    lock (ListHosts)
                    {
                        //is there an entry which contains our address?
                        foreach (WorkerHost host in ListHosts.Values)
                        {
                            if (host.HostAddress == strBaseAddress)
                            {
                                //Host is already active, return ThreadId
                                //make sure that it is running until the connection is closed!!!!
                                return host.ManagedThreadId;
                            }
                        }
                    }
                }

                //not active, create a new one
                var workerHost = new WorkerHost();

                //create wait handle to wait until background thread is started gracefully
                var eventCreateReady = new ManualResetEvent(false);

                //background STA thread
                workerHost.Start(strBaseAddressList, binding, serviceClass, serviceInterface, eventCreateReady,
                                 EndpointHelper.TcpPortSharingEnabled, bReliable, allowDifferentPort, applyWellKnownApplicationBehavior);
                // The host is registered before waiting for startup, so the catch can stop and
                // remove it if startup fails.
                key = workerHost.ManagedThreadId;

                //add current worker to list of started hosts
                lock (ListHosts)
                {
                    //and add to list
                    ListHosts.Add(key, workerHost);
                }

                //wait for completion of host
                eventCreateReady.WaitOne();
                eventCreateReady.Close();
                Monitor.Exit(ListHosts);
                lockTaken = false;

                //check for exception and send it to caller
                if (workerHost.ExceptionOnStartHost != null)
                {
                    var ex = new ApplicationException(
                      "Callback host could not be started: " + workerHost.ExceptionOnStartHost.Message,
                      workerHost.ExceptionOnStartHost);
                    throw ex;
                }

                //return endpoint address where 
                strEndpointAddressList.AddRange(workerHost.HostAddresses.Select(EndpointHelper.ReplaceLocalhost));
                return key;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                StopCallback(key);
                throw;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(ListHosts);
                }
            }
        }

        /// <summary>
        /// Starts one host tagged with strClientId so StopClientStatusCallbackReturnThreadId can
        /// find it by client. Reliable is always true, allowDifferentPort null and
        /// applyWellKnownApplicationBehavior false.
        /// </summary>
        public static int StartClientStatusCallback(
          string strBaseAddress,
          string strBinding,
          Type serviceClass,
          Type serviceInterface,
          string strClientId,
          out string strEndpointAddress)
        {
            int key = -1;
            try
            {
                strEndpointAddress = string.Empty;
                var strStatusBaseAddress = strBaseAddress;
                if (string.IsNullOrEmpty(strStatusBaseAddress))
                {
                    //Try to find the service address in the configuration
                    var configuration = HostingEnvironment.IsHosted
                      ? WebConfigurationManager.OpenWebConfiguration("~")
                      : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    ServiceModelSectionGroup sectionGroup =
                      ServiceModelSectionGroup.GetSectionGroup(configuration);
                    if (sectionGroup != null)
                    {
                        ServicesSection services = sectionGroup.Services;
                        if (services != null)
                        {
                            foreach (ServiceElement service in services.Services)
                            {
                                if (service.Name == serviceClass.ToString())
                                {
                                    strStatusBaseAddress = service.Endpoints[0].Address.ToString();
                                    break;
                                }
                            }
                        }
                    }
                }

                //are we running already?
                //dont allow other threads which modify the list
                lock (ListHosts)
                {
                    //is there an entry which contains our address?
                    foreach (WorkerHost host in ListHosts.Values)
                    {
                        // A host already listening on this address is reused and its id returned,
                        // whatever ClientId it was started with.
                        if (host.HostAddress == strStatusBaseAddress)
                        {
                            //Host is already active, return ThreadId
                            //make sure that it is running until the connection is closed!!!!
                            return host.ManagedThreadId;
                        }
                    }
                }


                //not active, create a new one
                var workerHost = new WorkerHost(strClientId);

                //create wait handle to wait until background thread is started gracefully
                var eventCreateReady = new ManualResetEvent(false);

                // Built from strBaseAddress as passed. The address resolved from configuration is
                // used only for the duplicate check.
                var strEndpointList = new List<string> {strBaseAddress};

                //background STA thread
                workerHost.Start(strEndpointList, strBinding, serviceClass, serviceInterface, eventCreateReady,
                                 EndpointHelper.TcpPortSharingEnabled, true, null, false);
                key = workerHost.ManagedThreadId;

                //add current worker to list of started hosts
                lock (ListHosts)
                {
                    //and add to list
                    ListHosts.Add(key, workerHost);
                }

                //wait for completion of host
                eventCreateReady.WaitOne();
                eventCreateReady.Close();

                //check for exception and send it to caller
                if (workerHost.ExceptionOnStartHost != null)
                {
                    var ex = new ApplicationException(
                      "Client Status Callback host could not be started: " + workerHost.ExceptionOnStartHost.Message,
                      workerHost.ExceptionOnStartHost);
                    throw ex;
                }

                //return endpoint address where 
                strEndpointAddress = EndpointHelper.ReplaceLocalhost(workerHost.HostAddress);
                return key;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                // Stops the host only if it was registered. Before that, key is -1 and this does
                // nothing.
                StopCallback(key);
                throw;
            }
        }

        /// <summary>
        /// True only means the id is still registered. It does not check whether the thread or host
        /// is still running.
        /// </summary>
        public static bool IsAlive(int threadId)
        {
            lock (ListHosts)
            {
                return ListHosts.ContainsKey(threadId);
            }
        }

        /// <summary>
        /// Each host is killed with a zero close timeout. Other callers are blocked on the lock
        /// until every Kill returns.
        /// </summary>
        public static void ReleaseAllWorkers()
        {
            lock (ListHosts)
            {
                foreach (var worker in ListHosts.Values)
                {
                    worker.Kill(TimeSpan.Zero);
                }

                // Cleared after the loop, because clearing while enumerating Values would throw
                // InvalidOperationException.
                ListHosts.Clear();
            }
        }

        public static void StopCallback(int threadId)
        {
            // Ids below 1, including the -1 "not started" value, are ignored silently. The
            // two-argument overload only skips negative ids.
            if (threadId > 0)
            {
                StopCallback(threadId, TimeSpan.Zero);
            }
        }

        public static void StopCallback(int threadId, TimeSpan closeTimeout)
        {
            // 0 gets past this check and ends in the "not found" warning below.
            if (threadId < 0)
                return;

            lock (ListHosts)
            {
                if (ListHosts.ContainsKey(threadId))
                {
                    // Kill runs while the lock is held, so every other registry call waits up to
                    // closeTimeout.
                    WorkerHost host = ListHosts[threadId];

                    //end host with close timeout
                    host.Kill(closeTimeout);

                    //remove thread from list
                    ListHosts.Remove(threadId);
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Did not find Callback for thread ID " + threadId);
                }
            }
        }

        public static void StopClientStatusCallback(string clientId)
        {
            StopClientStatusCallbackReturnThreadId(clientId);
        }

        /// <summary>
        /// Stops the first host whose ClientId equals clientId and returns its thread id, or -1 if
        /// none matched. At most one host is stopped per call.
        /// </summary>
        public static int StopClientStatusCallbackReturnThreadId(string clientId)
        {
            //for each srv status manager we need a host at the client side which handles incoming callbacks
            //if the client is not part of this server anymore, stop callback host
            lock (ListHosts)
            {
                //is there an entry which contains our address?
                int key = -1;
                foreach (var host in ListHosts)
                {
                    if (host.Value.ClientId == clientId)
                    {
                        // Only killed inside the loop. The entry is removed after the loop,
                        // because removing during enumeration would throw
                        // InvalidOperationException.
                        host.Value.Kill(TimeSpan.Zero);
                        key = host.Key;
                        break;
                    }
                }

                // -1 is the "not found" marker. Managed thread ids are positive, so any real key
                // passes.
                if (key > -1)
                {
                    ListHosts.Remove(key);
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Warn,
                                 "Did not find ClientStatusCallback for client ID " + clientId);
                }

                return key;
            }
        }

        /// <summary>
        /// Empty string when the id is not registered. Otherwise the host's address with localhost
        /// replaced.
        /// </summary>
        public static string GetHostAddress(int threadId)
        {
            lock (ListHosts)
            {
                if (ListHosts.ContainsKey(threadId))
                {
                    WorkerHost host = ListHosts[threadId];
                    return EndpointHelper.ReplaceLocalhost(host.HostAddress);
                }
            }

            return string.Empty;
        }

        #endregion

        #region Object Overrides

        /// <summary>
        /// An instance method that reports the static registry shared by all instances. Any
        /// exception from listing the hosts is swallowed, giving an empty string.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormat("Current Hosts: {0}", ListHosts.Log());
            }
            catch (Exception)
            {
            }
            return sb.ToString();
        }

        #endregion
    }
}
