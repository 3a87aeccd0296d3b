/*
 * Keeps one Monitoring proxy per service host in a static dictionary keyed by the host name,
 * trimmed and lower-cased, and takes a lock on that dictionary for every read and write. The
 * public GetOrCreateInstance overloads open a short-lived channel, ask the service for its host
 * name and close the channel again. They then pass that name and the factory's endpoint address to
 * the internal overload, which reuses a live instance or builds and stores a new one. Callers that
 * reach the same host through different endpoints therefore share one instance. AddInstance and
 * RemoveInstance change the entries directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    public static class MonitoringManager
    {
        /// <summary>
        /// A disposed entry stays here until AddInstance or GetOrCreateInstance replaces it, or
        /// RemoveInstance drops it.
        /// </summary>
        private static readonly Dictionary<string, Monitoring> DictMonitoring = new Dictionary<string, Monitoring>();
        internal static bool AddInstance(string strHostName, Monitoring instance)
        {
            // Uses the same key form as GetOrCreateInstance; a null name throws from Trim before
            // the lock is taken.
            strHostName = strHostName.Trim().ToLowerInvariant();
            var added = false;
            lock (DictMonitoring)
            {
                if (!DictMonitoring.ContainsKey(strHostName))
                {
                    added = true;
                    DictMonitoring.Add(strHostName, instance);
                }
                else
                {
                    // Replaces the entry only when the stored instance is disposed; a different
                    // live instance is left in place and false is returned, so the caller's
                    // instance is not tracked.
                    var foundInstance = DictMonitoring[strHostName];
                    if (foundInstance.IsDisposed)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "MonitoringManager.AddInstance({0}) adding newly created Monitoring instance since the existing one was disposed.", strHostName);
                        added = true;
                        DictMonitoring[strHostName] = instance;
                    }
                    else if (foundInstance != instance)
                    {
                        Logger.DoLog("MonitoringManager.AddInstance({0}) NOT adding newly created Monitoring instance since there is an existing one. Most probably instance is a dummy one for comparison reasons", strHostName);
                    }
                    else
                    {
                        Logger.DoLog("MonitoringManager.AddInstance({0}) NOT adding newly created Monitoring instance since it is already in DictMonitoring.", strHostName);
                    }
                }
            }
            return added;
        }

        internal static void RemoveInstance(Monitoring toBeRemoved)
        {
            if (string.IsNullOrEmpty(toBeRemoved.MachineName))
            {
                Logger.DoLog(Logger.LogLevel.Warn, "RemoveInstance was passed in a Monitoring instance that has no MachineName set!");
                return;
            }
            lock (DictMonitoring)
            {
                // The key is MachineName lower-cased; whatever instance is stored under it is
                // removed, without checking that it is toBeRemoved.
                if (!DictMonitoring.Remove(toBeRemoved.MachineName.ToLowerInvariant()))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "RemoveInstance({0}) did not find in DictMonitoring!", toBeRemoved.MachineName.ToLowerInvariant());
                }
            }
        }

        /// <summary>
        /// Tries to retrieve the Monitoring Instance from the Dictionary.
        /// If it was not in the Dictionary (or it was disposed) and an endpoint is given, it creates a new one and stores it in the Dictionary.
        /// </summary>
        /// <param name="strHostName">Name of the host</param>
        /// <param name="strEndpoint">Address of service</param>
        internal static Monitoring GetOrCreateInstance(string strHostName, string strEndpoint, bool alwaysCheckCoreConnection)
        {
            if (string.IsNullOrEmpty(strHostName))
            {
                Logger.DoLog(Logger.LogLevel.Info, "GetOrCreateInstance() was called with empty HostName, returning null!");
                return null;
            }
            // For example, " HostA " and "hosta" both map to the key "hosta".
            strHostName = strHostName.Trim().ToLowerInvariant();
            // While connecting only allow one connection.
            lock (DictMonitoring)
            {
                try
                {
                    // Check to see if the dictionary contains something if it is not null anymore ok return that.
                    Monitoring instance = null;
                    if (DictMonitoring.ContainsKey(strHostName))
                    {
                        instance = DictMonitoring[strHostName];
                    }
                    // A missing or disposed entry is rebuilt only when an endpoint is given; with
                    // no endpoint the method returns null, or the disposed instance if one was
                    // stored.
                    if (instance == null || instance.IsDisposed)
                    {
                        // If it is null try to open this.
                        if (!string.IsNullOrEmpty(strEndpoint))
                        {
                            var binding = ProxyEndpointHelper.CreateProxyBindingFromEndpointString(strEndpoint, null);
                            // The address is marked secure when the endpoint ends in "secure" in
                            // any letter case, for example one ending in "/Secure"; the binding is
                            // derived from the endpoint string alone.
                            instance = new Monitoring(Cyretix.As.Oib.Common.Utilities.EndpointHelper.CreateEndpointAddress(strEndpoint, strEndpoint.ToLowerInvariant().EndsWith("secure")), binding, alwaysCheckCoreConnection);
                            DictMonitoring[strHostName] = instance;
                        }
                        // else we do not know what binding to use.         
                    }
                    return instance;
                }
                catch (Exception e)
                {
                    // The exception is logged and rethrown, and the lock is released as it leaves
                    // the lock block.
                    Logger.DoLog("Monitoring GetInstance(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "This is existing legacy code.")]
        public static Monitoring GetOrCreateInstance()
        {
            using (new Log4NetRuntimeContextScope("GetOrCreateInstance()"))
            {
                using (new Log4NetRuntimeContextScope("GetOrCreateInstance()"))
                {
                    var proxy = (Cyretix.As.Oib.Monitoring.Contracts.Service.ISiplaceMonitoring) null;
                    try
                    {
                        var factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.ISiplaceMonitoring>("Monitoring", "*");
                        proxy = EndpointHelper.GetProxyToService(factory, ref proxy, true, true);
                        // The host name reported by the service, not the endpoint address, becomes
                        // the dictionary key.
                        var machineName = EndpointCache.DoReliableCallFactory("Monitoring", proxy.GetHostName, factory);
                        return GetOrCreateInstance(machineName, factory.Endpoint.Address.ToString(), false);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "MonitoringManager.GetOrCreateInstance(): Got exception: {0}", e);
                        throw;
                    }
                    finally
                    {
                        // The temporary proxy only fetches the host name and is closed here,
                        // whether that call succeeded or failed.
                        EndpointHelper.CloseChannel(proxy);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the parameterless overload, but with the named endpoint configuration;
        /// alwaysCheckCoreConnection is again false.
        /// </summary>
        public static Monitoring GetOrCreateInstance(string endpointConfigurationName)
        {
            using (new Log4NetRuntimeContextScope("GetOrCreateInstance(string endpointConfigurationName)"))
            {
                var proxy = (Cyretix.As.Oib.Monitoring.Contracts.Service.ISiplaceMonitoring)null;
                try
                {
                    var factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.ISiplaceMonitoring>("Monitoring", endpointConfigurationName);
                    proxy = EndpointHelper.GetProxyToService(factory, ref proxy, true, true);
                    var machineName = EndpointCache.DoReliableCallFactory("Monitoring", proxy.GetHostName, factory);
                    return GetOrCreateInstance(machineName, factory.Endpoint.Address.ToString(), false);
                }
                catch (Exception e)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "MonitoringManager.GetOrCreateInstance({1}): Got exception: {0}", e, endpointConfigurationName);
                    throw;
                }
                finally
                {
                    EndpointHelper.CloseChannel(proxy);
                }
            }
        }
        /// <summary>
        /// Defaults alwaysCheckCoreConnection to false.
        /// </summary>
        public static Monitoring GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding)
        {
            return GetOrCreateInstance(endpointAddress, binding, false);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "This is existing legacy code.")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Code redesign required.")]
        public static Monitoring GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding, bool alwaysCheckCoreConnection)
        {
            using (new Log4NetRuntimeContextScope("GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding, bool alwaysCheckCoreConnection)"))
            {
                var proxy = (Cyretix.As.Oib.Monitoring.Contracts.Service.ISiplaceMonitoring)null;
                try
                {
                    // Starts from ProxyEndpointHelper's default timeouts and client certificate
                    // settings, with localhost in the address replaced.
                    var bindingParameters = new BindingParameters(EndpointHelper.ReplaceLocalhost(endpointAddress).ToString())
                    {
                        CloseTimeout = ProxyEndpointHelper.CloseTimeout,
                        OpenTimeout = ProxyEndpointHelper.OpenTimeout,
                        SendTimeout = ProxyEndpointHelper.SendTimeout,
                        ReceiveTimeout = ProxyEndpointHelper.ReceiveTimeout,
                        ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters
                    };
                    // Only the binding's four timeouts are used, and only for this temporary
                    // factory; the stored Monitoring instance gets a binding rebuilt from the
                    // endpoint string by the internal overload.
                    if (binding != null)
                    {
                        bindingParameters.CloseTimeout = binding.CloseTimeout;
                        bindingParameters.OpenTimeout = binding.OpenTimeout;
                        bindingParameters.SendTimeout = binding.SendTimeout;
                        bindingParameters.ReceiveTimeout = binding.ReceiveTimeout;
                    }

                    var factory = EndpointHelper.GetChannelFactoryInternal<Cyretix.As.Oib.Monitoring.Contracts.Service.ISiplaceMonitoring>(bindingParameters);
                    // The user-management behaviour is attached before GetProxyToService creates
                    // the proxy from this factory.
                    CredentialManager.AddUMEndpointBehaviorToFactory(factory);
                    proxy = EndpointHelper.GetProxyToService(factory, ref proxy, true, true);
                    var machineName = EndpointCache.DoReliableCallFactory("Monitoring", proxy.GetHostName, factory);
                    // Unlike the other public overloads, the caller's alwaysCheckCoreConnection is
                    // passed through to the new instance.
                    return GetOrCreateInstance(machineName, factory.Endpoint.Address.ToString(), alwaysCheckCoreConnection);
                }
                catch (Exception e)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "MonitoringManager.GetOrCreateInstance({1}, {2}, {3}): Got exception: {0}", e, endpointAddress, binding, alwaysCheckCoreConnection);
                    throw;
                }
                finally
                {
                    EndpointHelper.CloseChannel(proxy);
                }
            }
        }
    }
}
