namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Threading;
    using System.Web.Hosting;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    /// <summary>
    /// Class to allow us to run a Callback in a dedicated thread
    /// </summary>
    public class ThreadedCallbackHost
    {
        private static readonly Dictionary<int, WorkerHost> AllHosts =
            new Dictionary<int, WorkerHost>();

        /// <summary>
        /// Tear down all existing hosts by instructing them to close their channels
        /// and kill their threads.  Meant for use in Production environment where all client
        /// will be lost anyway when process ends
        /// </summary>
        public static void ReleaseAllWorkers()
        {
            lock (AllHosts)
            {
                foreach (WorkerHost host in AllHosts.Values)
                {
                    // A zero timeout is passed, so hosts are not given time to close gracefully.
                    // This suits process shutdown, where clients are lost anyway.
                    host.Kill(TimeSpan.Zero);
                }
                // The map is cleared after all hosts are killed, so later starts will not reuse
                // any of them. If a Kill throws, the loop stops and the clear does not happen.
                AllHosts.Clear();
            }
        }

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddress">The base address of the callback</param>
        /// <param name="strBinding">The binding of the callback ex basicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
        public static int StartCallback(
            string strBaseAddress,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            out string strEndpointAddress)
        {
            // Reliable sessions are on by default for callers that do not choose.
            return StartCallback(strBaseAddress, strBinding, serviceClass, serviceInterface, true, out strEndpointAddress);
        }

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddress">The base address of the callback</param>
        /// <param name="strBinding">The binding of the callback ex basicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
        public static int StartCallback(
                        string strBaseAddress,
                        string strBinding,
                        Type serviceClass,
                        Type serviceInterface,
                        bool bReliable,
                        out string strEndpointAddress)
        {
            // Every string-binding overload builds the binding with fixed timeouts: 1 hour each
            // for three of them and TimeSpan.MaxValue for the fourth. The flag after bReliable is
            // always false, and port sharing comes from the process-wide setting.
            Binding binding = EndpointHelper.CreateBindingFromEndpointString(strBaseAddress, strBinding, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), bReliable, false, EndpointHelper.TcpPortSharingEnabled);
            return StartCallback(strBaseAddress, binding, serviceClass, serviceInterface, bReliable, null, out strEndpointAddress);
        }

         /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddress">The base address of the callback</param>
        /// <param name="strBinding">The binding of the callback ex basicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
        public static int StartCallback(
                        string strBaseAddress,
                        string strBinding,
                        Type serviceClass,
                        Type serviceInterface,
                        bool bReliable,
                        bool applyWellKnownApplicationBehavior,
                        out string strEndpointAddress)
        {
            Binding binding = EndpointHelper.CreateBindingFromEndpointString(strBaseAddress, strBinding, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), bReliable, false, EndpointHelper.TcpPortSharingEnabled);
            return StartCallback(strBaseAddress, binding, serviceClass, serviceInterface, bReliable, null, applyWellKnownApplicationBehavior, out strEndpointAddress);
        }

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddressList">The base addresses of the callback's hosts</param>
        /// <param name="strBinding">The binding of the callback ex basicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
        public static int StartCallback(
            List<string> strBaseAddressList,
            object serviceImplementation,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            out List<string> strEndpointAddressList)
        {
            // This overload passes no port preference, leaves the well-known application behavior
            // off, and leaves port sharing to the process-wide setting.
            return StartCallback(strBaseAddressList, serviceImplementation, strBinding, serviceClass, serviceInterface, bReliable, null, false, null, out strEndpointAddressList);
        }

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddressList">The base addresses of the callback's hosts</param>
        /// <param name="strBinding">The binding of the callback ex basicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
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
            int managedThreadId = -1;
            bool lockTaken = false;
            try
            {
                strEndpointAddressList = new List<string>();
                // Held until the new host is up, so a concurrent caller's lookup below sees it.
                Monitor.Enter(AllHosts, ref lockTaken);
                //This is a simple way to determine if a callback is already started
                //and return it's ThreadId.

                //First look up the serviceClass name in the web.config
                foreach (string strBaseAddress in strBaseAddressList)
                {
                    string strAddress = strBaseAddress;
                    if (string.IsNullOrEmpty(strAddress))
                    {
                        // An empty or null address is replaced by the first endpoint address of
                        // the service whose name equals serviceClass.ToString(). The configuration
                        // file is web.config when running under ASP.NET hosting and the
                        // executable's own config file otherwise. If no service matches,
                        // strAddress stays empty and the lookup below searches for that empty
                        // value.
                        var serviceSectionGroup = System.ServiceModel.Configuration.ServiceModelSectionGroup.GetSectionGroup(HostingEnvironment.IsHosted ? System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~") : System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None));
                        if (serviceSectionGroup != null)
                        {
                            foreach (System.ServiceModel.Configuration.ServiceElement serviceElement in serviceSectionGroup.Services.Services.OfType<System.ServiceModel.Configuration.ServiceElement>())
                            {
                                // The overloads that take serviceImplementation pass a null
                                // serviceClass; the implementation's type is used then.
                                if (serviceElement.Name != (serviceClass ?? serviceImplementation.GetType()).ToString()) continue;
                                // Endpoints[0] throws if the matching service element has no
                                // endpoints. Only the first endpoint is ever used.
                                strAddress = serviceElement.Endpoints[0].Address.ToString();
                                break;
                            }
                        }
                    }
                    //Try to find the base address in AllHosts
                    lock (AllHosts)
                    {
                        foreach (WorkerHost host in AllHosts.Values)
                        {
                            // A match on any one of the requested addresses returns the existing
                            // host's id together with all of that host's addresses, so a caller
                            // can get back more addresses than it asked for. Those addresses are
                            // returned as stored, without ReplaceLocalhost, unlike the result of a
                            // fresh start.
                            if (!host.HostAddresses.Contains(strAddress)) continue;
                            strEndpointAddressList.AddRange(host.HostAddresses);
                            return host.ManagedThreadId;
                        }
                    }
                }

                WorkerHost callbackHost = new WorkerHost();
                using (ManualResetEvent startEvent = new ManualResetEvent(false))
                {
                    // A null usePortSharing falls back to the process-wide TcpPortSharingEnabled
                    // setting. The other start paths always use that setting and cannot override
                    // it.
                    if (!usePortSharing.HasValue)
                    {
                        usePortSharing = EndpointHelper.TcpPortSharingEnabled;
                    }
                    callbackHost.Start(strBaseAddressList, strBinding, serviceImplementation, serviceInterface, startEvent, usePortSharing.Value, bReliable, allowDifferentPort, applyWellKnownApplicationBehavior);
                    managedThreadId = callbackHost.ManagedThreadId;
                    //Add to WorkerHosts
                    lock (AllHosts)
                    {
                        // The host is registered before the wait so that a failure after this
                        // point can be cleaned up by thread id in the catch block. Dictionary.Add
                        // throws if the id is already a key, and that exception also reaches the
                        // catch block.
                        AllHosts.Add(managedThreadId, callbackHost);
                    }

                    //Wait for callback host to be up, caller should not continue unless callback host is up
                    //Wait forever, because worst case is that the callback host hangs, and that is not something
                    //you want to have happen, and something you should be able to test at startup time
                    startEvent.WaitOne();

                    // The event is disposed at the end of the using block anyway; closing it here
                    // only releases it sooner.
                    startEvent.Close();
                    Monitor.Exit(AllHosts);
                    lockTaken = false;

                    // The worker records a start failure instead of throwing across threads. The
                    // failure is rethrown here on the caller's thread with the original exception
                    // as its inner exception.
                    if (callbackHost.ExceptionOnStartHost != null)
                    {
                        throw new ApplicationException("Callback host could not be started: " + callbackHost.ExceptionOnStartHost.Message, callbackHost.ExceptionOnStartHost);
                    }
                    // Addresses from a fresh start go through ReplaceLocalhost before being
                    // returned to the caller.
                    strEndpointAddressList.AddRange(callbackHost.HostAddresses.Select(EndpointHelper.ReplaceLocalhost));
                    return managedThreadId;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                // managedThreadId is still -1 if the failure came before the worker was started,
                // and the single-argument StopCallback ignores ids that are not positive, so
                // nothing is looked up or logged in that case. Once the host has been registered,
                // this removes it again, so a failed start never leaves an entry in AllHosts.
                StopCallback(managedThreadId);
                throw;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(AllHosts);
                }
            }
        }

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddress">The base address of the callback</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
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
                List<string> strEndpointAddressList;
                // Both strBinding and serviceClass are passed as null here, so the binding is left
                // to the worker. If the address is empty, the config lookup will dereference the
                // null serviceClass.
                int iMti = StartCallback(new List<string>() { strBaseAddress }, serviceImplementation, null,
                    null, serviceInterface, bReliable, out strEndpointAddressList);
                // Only the first returned address is reported. When an already running host is
                // reused, this is the first of its own addresses, which need not be the one passed
                // in.
                if (strEndpointAddressList != null && strEndpointAddressList.Count > 0)
                {
                    strEndpointAddress = strEndpointAddressList[0];
                }
                return iMti;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                throw;
            }
        }

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddress">The base address of the callback</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param> 
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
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
                List<string> strEndpointAddressList;
                int iMti = StartCallback(new List<string> { strBaseAddress }, serviceImplementation, null, null, serviceInterface, bReliable, allowDifferentPort, applyWellKnownApplicationBehavior, usePortSharing, out strEndpointAddressList);
                if (strEndpointAddressList != null && strEndpointAddressList.Count > 0)
                {
                    strEndpointAddress = strEndpointAddressList[0];
                }
                return iMti;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                throw;
            }
        }     

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddress">The base address of the callback</param>
        /// <param name="binding">The binding of the callback ex BasicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
        public static int StartCallback(
            string strBaseAddress,
            Binding binding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            out string strEndpointAddress)
        {
            // The single address is wrapped in a list so that the list overload carries out the
            // lookup and start logic.
            List<string> adr = new List<string> { strBaseAddress };

            strEndpointAddress = string.Empty;
            try
            {
                List<string> strEndpointAddressList;
                int iMti = StartCallback(adr, binding, serviceClass, serviceInterface, bReliable, allowDifferentPort, false, out strEndpointAddressList);
                if (strEndpointAddressList != null && strEndpointAddressList.Count > 0)
                {
                    strEndpointAddress = strEndpointAddressList[0];
                }
                return iMti;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                throw;
            }
        }

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddress">The base address of the callback</param>
        /// <param name="binding">The binding of the callback ex BasicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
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
            List<string> adr = new List<string> { strBaseAddress };

            strEndpointAddress = string.Empty;
            try
            {
                List<string> strEndpointAddressList;
                int iMti = StartCallback(adr, binding, serviceClass, serviceInterface, bReliable, allowDifferentPort, applyWellKnownApplicationBehavior, out strEndpointAddressList);
                if (strEndpointAddressList != null && strEndpointAddressList.Count > 0)
                {
                    strEndpointAddress = strEndpointAddressList[0];
                }
                return iMti;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                throw;
            }
        }

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddressList">The base addresses of the callback</param>
        /// <param name="binding">The binding of the callback ex BasicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
        public static int StartCallback(
            List<string> strBaseAddressList,
            Binding binding,
            Type serviceClass,
            Type serviceInterface,
            bool bReliable,
            bool? allowDifferentPort,
            out List<string> strEndpointAddressList)
        {
            // The well-known application behavior defaults to off.
            return StartCallback(strBaseAddressList, binding, serviceClass, serviceInterface, bReliable, allowDifferentPort, false, out strEndpointAddressList);
        }

        /// <summary>
        /// Start the callback.  Returns unique thread Id for this
        /// callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddressList">The base addresses of the callback</param>
        /// <param name="binding">The binding of the callback ex BasicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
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
            int managedThreadId = -1;
            strEndpointAddressList = new List<string>();
            bool lockTaken = false;
            try
            {
                Monitor.Enter(AllHosts, ref lockTaken);
                //This is a simple way to determine if a callback is already started
                //and return it's ThreadId.

                //First look up the serviceClass name in the web.config
                foreach (string strBaseAddress in strBaseAddressList)
                {
                    string strAddress = strBaseAddress;
                    if (string.IsNullOrEmpty(strAddress))
                    {
                        var serviceSectionGroup = System.ServiceModel.Configuration.ServiceModelSectionGroup.GetSectionGroup(HostingEnvironment.IsHosted ? System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~") : System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None));
                        if (serviceSectionGroup != null)
                        {
                            // Iterating the untyped collection casts each item to ServiceElement.
                            // The other list path filters with OfType instead; for this
                            // configuration collection both yield the same elements.
                            foreach (
                                System.ServiceModel.Configuration.ServiceElement serviceElement in
                                    serviceSectionGroup.Services.Services)
                            {
                                if (serviceElement.Name != serviceClass.ToString()) continue;
                                strAddress = serviceElement.Endpoints[0].Address.ToString();
                                break;
                            }
                        }
                    }
                    //Try to find the base address in AllHosts
                    lock (AllHosts)
                    {
                        foreach (WorkerHost host in AllHosts.Values)
                        {
                            if (!host.HostAddresses.Contains(strAddress)) continue;
                            strEndpointAddressList.AddRange(host.HostAddresses);
                            return host.ManagedThreadId;
                        }
                    }
                }

                WorkerHost callbackHost = new WorkerHost();
                using (ManualResetEvent startEvent = new ManualResetEvent(false))
                {
                    // Unlike the string-binding list path, this path ignores any per-call port
                    // sharing choice and always uses TcpPortSharingEnabled.
                    callbackHost.Start(strBaseAddressList, binding, serviceClass, serviceInterface, startEvent, EndpointHelper.TcpPortSharingEnabled, bReliable, allowDifferentPort, applyWellKnownApplicationBehavior);
                    managedThreadId = callbackHost.ManagedThreadId;
                    //Add to WorkerHosts
                    lock (AllHosts)
                    {
                        AllHosts.Add(managedThreadId, callbackHost);
                    }

                    //Wait for callback host to be up, caller should not continue unless callback host is up
                    //Wait forever, because worst case is that the callback host hangs, and that is not something
                    //you want to have happen, and something you should be able to test at startup time
                    startEvent.WaitOne();

                    startEvent.Close();
                    Monitor.Exit(AllHosts);
                    lockTaken = false;

                    if (callbackHost.ExceptionOnStartHost != null)
                    {
                        throw new ApplicationException("Callback host could not be started: " + callbackHost.ExceptionOnStartHost.Message, callbackHost.ExceptionOnStartHost);
                    }
                    strEndpointAddressList.AddRange(callbackHost.HostAddresses.Select(EndpointHelper.ReplaceLocalhost));
                    return managedThreadId;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                StopCallback(managedThreadId);
                throw;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(AllHosts);
                }
            }
        }

        /// <summary>
        /// Start a ClientStatus callback.  
        /// Returns unique thread Id for this callback.  Can be used to verify that callback is still started
        /// and to shut down the thread
        /// </summary>
        /// <param name="strBaseAddress">The base address of the callback</param>
        /// <param name="strBinding">The binding of the callback ex basicHttpBinding</param>
        /// <param name="serviceClass">ServiceClass of the threaded callback ex Cyretix.As.OIB.Driver.Service.DriverService</param>
        /// <param name="serviceInterface">ServiceInterface of the threaded callback ex Cyretix.As.MessagingClient.ICyretixAsMessagingCallback</param>
        /// <param name="strClientId">The strClientId of the calling client</param>
        /// <returns>String to be used to identify the endpoint.  Users should hard code serviceReference endpoints to match this value
        /// so that the #000 and #001 endpoints are recognized by the threaded callback host</returns>
        public static int StartClientStatusCallback(
            string strBaseAddress,
            string strBinding,
            Type serviceClass,
            Type serviceInterface,
            string strClientId,
            out string strEndpointAddress)
        {

            int managedThreadId = -1;
            try
            {
                strEndpointAddress = string.Empty;
                string strAddress = strBaseAddress;
                //This is a simple way to determine if a callback is already started
                //and return it's ThreadId.

                //First look up the serviceClass name in the web.config
                if (string.IsNullOrEmpty(strAddress))
                {
                    var serviceSectionGroup = System.ServiceModel.Configuration.ServiceModelSectionGroup.GetSectionGroup(HostingEnvironment.IsHosted ? System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~") : System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None));
                    if (serviceSectionGroup != null)
                    {
                        foreach (
                            System.ServiceModel.Configuration.ServiceElement serviceElement in
                                serviceSectionGroup.Services.Services)
                        {
                            if (serviceElement.Name != serviceClass.ToString()) continue;
                            strAddress = serviceElement.Endpoints[0].Address.ToString();
                            break;
                        }
                    }
                }
                //Try to find the base address in AllHosts
                lock (AllHosts)
                {
                    foreach (WorkerHost host in AllHosts.Values)
                    {
                        // Client status hosts are matched on the single HostAddress, not the
                        // address list, so only an exact match reuses a host. The reuse path does
                        // not check strClientId, so a different client can get back another
                        // client's host.
                        if (host.HostAddress != strAddress) continue;
                        // The address is returned exactly as given, with no ReplaceLocalhost,
                        // unlike the fresh-start result below.
                        strEndpointAddress = strAddress;
                        return host.ManagedThreadId;
                    }
                }

                // The client id is stored on the host so that StopClientStatusCallback can later
                // find this host by client id alone.
                WorkerHost callbackHost = new WorkerHost(strClientId);
                using (ManualResetEvent startEvent = new ManualResetEvent(false))
                {
                    // The original strBaseAddress is used here, not the address resolved from
                    // configuration, so an empty input reaches the worker unchanged even when the
                    // lookup found an address.
                    List<string> tempList = new List<string> { strBaseAddress };
                    // Client status hosts are always reliable, take no port preference, and never
                    // apply the well-known application behavior.
                    callbackHost.Start(tempList, strBinding, serviceClass, serviceInterface, startEvent, EndpointHelper.TcpPortSharingEnabled, true, null, false);
                    managedThreadId = callbackHost.ManagedThreadId;
                    //Add to WorkerHosts
                    lock (AllHosts)
                    {
                        AllHosts.Add(managedThreadId, callbackHost);
                    }

                    //Wait for callback host to be up, caller should not continue unless callback host is up
                    //Wait forever, because worst case is that the callback host hangs, and that is not something
                    //you want to have happen, and something you should be able to test at startup time
                    startEvent.WaitOne();

                    startEvent.Close();

                    if (callbackHost.ExceptionOnStartHost != null)
                    {
                        throw new ApplicationException("Client Status Callback host could not be started: " + callbackHost.ExceptionOnStartHost.Message, callbackHost.ExceptionOnStartHost);
                    }
                    strEndpointAddress = EndpointHelper.ReplaceLocalhost(callbackHost.HostAddress);
                    return managedThreadId;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("StartCallback got exception: " + ex);
                StopCallback(managedThreadId);
                throw;
            }
        }

        /// <summary>
        /// Check that callback for specified thread id is still alive
        /// </summary>
        public static bool IsAlive(int threadId)
        {
            lock (AllHosts)
            {
                // This only reports whether the id is still registered. A worker thread that died
                // without being stopped still counts as alive.
                return AllHosts.ContainsKey(threadId);
            }
        }

        /// <summary>
        /// Stop the callback, kill the thread that is hosting it
        /// and shut down the ServiceHost
        /// </summary>
        public static void StopCallback(int threadId)
        {
            // Ids that are zero or below are dropped without logging, so the -1 sentinel used by
            // the start paths is a no-op. The two-argument overload lets 0 through and logs a
            // warning when it is not found.
            if (threadId > 0)
            {
                StopCallback(threadId, TimeSpan.Zero);
            }
        }

        /// <summary>
        /// Stop the callback, kill the thread that is hosting it
        /// and shut down the ServiceHost
        /// </summary>
        public static void StopCallback(int threadId, TimeSpan closeTimeout)
        {
            // Kill runs while the lock is held, so a nonzero closeTimeout blocks every other
            // AllHosts operation for up to that long.
            if (threadId < 0) return;
            lock (AllHosts)
            {
                if (AllHosts.ContainsKey(threadId))
                {
                    // Kill comes before Remove, so if Kill throws, the entry stays registered.
                    AllHosts[threadId].Kill(closeTimeout);
                    AllHosts.Remove(threadId);
                }
                else
                {
                    //Really shouldn't happen, but if it does, just log it
                    Logger.DoLog(Logger.LogLevel.Warn, "Did not find Callback for thread ID " + threadId);
                }
            }
        }

        /// <summary>
        /// Stop the Client Status callback.
        /// </summary>
        public static void StopClientStatusCallback(string clientId)
        {
            StopClientStatusCallbackReturnThreadId(clientId);
        }

        public static int StopClientStatusCallbackReturnThreadId(string clientId)
        {
            lock (AllHosts)
            {
                int remKeyValue = -1;
                // Only the first host with this client id is stopped. If an earlier start reused a
                // host, several ids may point to it, but only one entry is removed.
                foreach (KeyValuePair<int, WorkerHost> whPair in AllHosts)
                {
                    if (whPair.Value.ClientId == clientId)
                    {
                        whPair.Value.Kill(TimeSpan.Zero);
                        remKeyValue = whPair.Key;
                        break;
                    }
                }
                // -1 means no host was found; that value is also what the method returns to say
                // so.
                if (remKeyValue > -1)
                {
                    AllHosts.Remove(remKeyValue);
                }
                else
                {
                    //Really shouldn't happen, but if it does, just log it
                    Logger.DoLog(Logger.LogLevel.Warn, "Did not find ClientStatusCallback for client ID " + clientId);
                }
                return remKeyValue;
             }
        }

        /// <summary>
        /// Get the address of the host for purpose of creating
        /// a proxy to call into the callback.  Only meant to be used
        /// for testing that callback host is up
        /// </summary>
        public static string GetHostAddress(int threadId)
        {
            lock (AllHosts)
            {
                if (AllHosts.ContainsKey(threadId))
                {
                    // If the id is unknown, this falls through and returns an empty string, not
                    // null.
                    return EndpointHelper.ReplaceLocalhost(AllHosts[threadId].HostAddress);
                }
            }
            return string.Empty;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                Dictionary<int, WorkerHost> curHosts;
                lock (AllHosts)
                {
                    // A copy is taken under the lock so that serializing does not hold the lock or
                    // see the dictionary change mid-enumeration.
                    curHosts = new Dictionary<int, WorkerHost>(AllHosts);
                }
                // Log is an extension method used for serialization. Any exception from it is
                // swallowed, and the method then returns an empty string.
                string strJson = curHosts.Log();
                sb.AppendFormat("Current Hosts: {0}", strJson);
            }
            catch (Exception)
            { }
            return sb.ToString();
        }
    }
}
