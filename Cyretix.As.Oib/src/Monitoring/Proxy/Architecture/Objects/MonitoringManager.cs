using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Provides central methods to create and dispose <see cref="Monitoring"/> instances.
    /// </summary>
    /// <remarks>
    /// <para>Provides to proxy users all capabilities of the Monitoring service. In addition to the event callback feature, this class provides
    /// for example:</para>
    /// <para><list type="bullet">
    /// <item>A read-only connection state indicator</item>
    /// <item>Methods to access the factory layout</item>
    /// <item>Methods to retrieve Process Data</item>
    /// <item>etc.</item>
    /// </list></para>
    /// <para>Central class for working with  Siemens.Monitoring.Contracts datacontracts related to the factory layout communication
    /// between proxy and adapter service.</para>
    /// </remarks>
    public static class MonitoringManager
    {
        /// <summary>
        /// simply stores each Monitoring instance for the Proxy according to the HostName; Since we might somtimes
        /// need it internally.
        /// </summary>
        private static readonly Dictionary<string, Monitoring> DictMonitoring = new Dictionary<string, Monitoring>();

        internal static bool AddInstance(string strHostName, Monitoring instance)
        {
            bool retValue = false;
            // Keys are trimmed and lower-cased, so "Host " and "host" map to one entry. A null
            // host name throws here, before the lock is taken.
            strHostName = strHostName.Trim().ToLowerInvariant();

            lock (DictMonitoring)
            {
                if (DictMonitoring.ContainsKey(strHostName) == false)
                {
                    retValue = true;
                    DictMonitoring.Add(strHostName, instance);
                }
                else
                {
                    var monitoringExisting = DictMonitoring[strHostName];
                    // A disposed entry is replaced; a live entry is never overwritten by a
                    // different instance, and the return value is then false.
                    if (monitoringExisting.IsDisposed)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "MonitoringManager.AddInstance({0}) adding newly created Monitoring instance since the existing one was disposed.", strHostName);
                        retValue = true;
                        DictMonitoring[strHostName] = instance;
                    }
                    else if (monitoringExisting != instance)
                    {
                        Logger.DoLog("MonitoringManager.AddInstance({0}) NOT adding newly created Monitoring instance since there is an existing one. Most probably instance is a dummy one for comparison reasons", strHostName);
                    }
                    else
                    {
                        Logger.DoLog("MonitoringManager.AddInstance({0}) NOT adding newly created Monitoring instance since it is already in DictMonitoring.", strHostName);
                    }
                }
            }
            return retValue;
        }

        internal static void RemoveInstance(Monitoring toBeRemoved)
        {
            // Removal uses MachineName lower-cased but not trimmed, so it only matches a key that
            // AddInstance or GetOrCreateInstance stored for the same name.
            if (string.IsNullOrEmpty(toBeRemoved.MachineName))
            {
                Logger.DoLog(Logger.LogLevel.Warn, "RemoveInstance was passed in a Monitoring instance that has no MachineName set!");
                return;
            }

            lock (DictMonitoring)
            {
                if (!DictMonitoring.Remove(toBeRemoved.MachineName.ToLowerInvariant()))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "RemoveInstance({0}) did not find in DictMonitoring!", toBeRemoved.MachineName.ToLowerInvariant());
                }
            }
        }

        /// <summary>
        /// Returns null for an empty host name, and also when no live instance exists and the
        /// endpoint is empty; callers must handle null.
        /// </summary>
        internal static Monitoring GetOrCreateInstance(string strHostName, string strEndpoint, bool alwaysCheckCoreConnection)
        {
            if (string.IsNullOrEmpty(strHostName))
            {
                Logger.DoLog(Logger.LogLevel.Info, "GetOrCreateInstance() was called with empty HostName, returning null!");
                return null;
            }
            strHostName = strHostName.Trim().ToLowerInvariant();

            // The whole lookup-or-create runs under the lock, so two threads asking for one host
            // get the same instance.
            lock (DictMonitoring)
            {
                try
                {
                    Monitoring resultMonitor = null;
                    if (DictMonitoring.ContainsKey(strHostName))
                    {
                        resultMonitor = DictMonitoring[strHostName];
                    }
                    // create new one if not existent or was it was disposed
                    if (resultMonitor == null || resultMonitor.IsDisposed)
                    {
                        if (!string.IsNullOrEmpty(strEndpoint))
                        {
                            var binding = ProxyEndpointHelper.CreateProxyBindingFromEndpointString(strEndpoint, null);
                            // A case-insensitive "secure" suffix on the endpoint selects the
                            // secure address form.
                            resultMonitor = new Monitoring(EndpointHelper.CreateEndpointAddress(strEndpoint, strEndpoint.ToLowerInvariant().EndsWith("secure")), binding, alwaysCheckCoreConnection);
                            // we need to store it for internal reasons
                            DictMonitoring[strHostName] = resultMonitor;
                        }
                    }
                    return resultMonitor;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Monitoring GetInstance(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Get the one and unique instance of <see cref="Monitoring"/>
        /// </summary>
        public static Monitoring GetOrCreateInstance()
        {
            Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring service = null;
            try
            {
                ChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring> factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>("Monitoring", "*");
                service = EndpointHelper.GetProxyToService(factory, ref service, true, true);
                // Asks the service for its host name and uses that as the dictionary key, so
                // instances are shared per reported host, not per address.
                return GetOrCreateInstance(EndpointCache.DoReliableCallFactory<string, Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>("Monitoring", service.GetHostName, factory), factory.Endpoint.Address.ToString(), false);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "MonitoringManager.GetOrCreateInstance(): Got exception: {0}", ex);
                throw;
            }
            finally
            {
                // Only the temporary query channel is closed; the Monitoring instance that is
                // returned keeps its own connection.
                EndpointHelper.CloseChannel(service);
            }
        }

        /// <summary>
        /// Gets the one and unique instance of this <see cref="Monitoring"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <returns>The one and unique instance of this <see cref="Monitoring"/> class.</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="endpointConfigurationName"/> is NULL.</exception>
        public static Monitoring GetOrCreateInstance(string endpointConfigurationName)
        {
            Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring service = null;
            try
            {
                ChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring> factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>("Monitoring", endpointConfigurationName);
                service = EndpointHelper.GetProxyToService(factory, ref service, true, true);
                return GetOrCreateInstance(EndpointCache.DoReliableCallFactory<string, Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>("Monitoring", service.GetHostName, factory), factory.Endpoint.Address.ToString(), false);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "MonitoringManager.GetOrCreateInstance({1}): Got exception: {0}", ex, endpointConfigurationName);
                throw;
            }
            finally
            {
                EndpointHelper.CloseChannel(service);
            }
        }

        /// <summary>
        /// Gets the one and unique instance of this <see cref="Monitoring"/> class.
        /// </summary>
        /// <param name="endpointAddress">The address of the master Monitoring service to which this proxy NEEDS to receive a connection.</param>
        /// <param name="binding">The binding.</param>
        /// <returns>The one and unique instance of this <see cref="Monitoring"/> class.</returns>
        public static Monitoring GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding)
        {
            return GetOrCreateInstance(endpointAddress, binding, false);
        }

        /// <summary>
        /// Gets the one and unique instance of this <see cref="Monitoring"/> class.
        /// </summary>
        /// <param name="endpointAddress">The address of the master Monitoring service to which this proxy NEEDS to receive a connection.</param>
        /// <param name="binding">The binding.</param>
        /// <param name="alwaysCheckCoreConnection">Whether to always check the connection to the core at a constant interval.</param>
        /// <returns>The one and unique instance of this <see cref="Monitoring"/> class.</returns>
        public static Monitoring GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding, bool alwaysCheckCoreConnection)
        {
            Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring service = null;
            try
            {
                // Defaults come from ProxyEndpointHelper; when a binding is passed, only its four
                // timeouts replace them, not its other settings.
                var bindingParameters = new BindingParameters(EndpointHelper.ReplaceLocalhost(endpointAddress).ToString()) { CloseTimeout = ProxyEndpointHelper.CloseTimeout, OpenTimeout = ProxyEndpointHelper.OpenTimeout, SendTimeout = ProxyEndpointHelper.SendTimeout, ReceiveTimeout = ProxyEndpointHelper.ReceiveTimeout, ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters };
                if (binding != null)
                {
                    bindingParameters.CloseTimeout = binding.CloseTimeout;
                    bindingParameters.OpenTimeout = binding.OpenTimeout;
                    bindingParameters.SendTimeout = binding.SendTimeout;
                    bindingParameters.ReceiveTimeout = binding.ReceiveTimeout;
                }

                ChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring> factory = EndpointHelper.GetChannelFactoryInternal<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>(bindingParameters);
                // The user-management behavior must be on the factory before the channel is
                // opened, otherwise it does not apply to GetHostName.
                CredentialManager.AddUMEndpointBehaviorToFactory(factory);
                EndpointHelper.AddWellKnownApplicationBehavior(factory.Endpoint);
                service = EndpointHelper.GetProxyToService(factory, ref service, true, true);
                return GetOrCreateInstance(EndpointCache.DoReliableCallFactory<string, Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>("Monitoring", service.GetHostName, factory), factory.Endpoint.Address.ToString(), alwaysCheckCoreConnection);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "MonitoringManager.GetOrCreateInstance({1}, {2}, {3}): Got exception: {0}", ex, endpointAddress, binding, alwaysCheckCoreConnection);
                throw;
            }
            finally
            {
                EndpointHelper.CloseChannel(service);
            }
        }
    }
}
