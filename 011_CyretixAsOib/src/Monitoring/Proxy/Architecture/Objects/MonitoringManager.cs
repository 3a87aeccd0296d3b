using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// The MonitoringManager class provides an overview on the proxy environment.
    /// It can be used to query information like which machines (wcf hosts) are talking to each other (e.g. Adapter and CYRETIX IoT Connect Core)
    /// </summary>
    public static class MonitoringManager
    {
        #region Private Fields

        /// <summary>
        /// Registry of one Monitoring per host, keyed by the host name lower-cased with invariant
        /// culture, so lookups ignore case. Every read and write locks on this dictionary.
        /// </summary>
        private static readonly Dictionary<string, Monitoring> DictMonitoring = new Dictionary<string, Monitoring>();

        #endregion

        #region Internal methods

        /// <summary>
        /// Add new Monitoring class instance into dictionary object.
        /// </summary>
        /// <param name="strHostName"></param>
        /// <param name="instance"></param>
        /// <returns></returns>
        internal static bool AddInstance(string strHostName, Monitoring instance)
        {
            // A null host name throws here. Callers must pass a name.
            strHostName = strHostName.ToLowerInvariant();
            var retVal = false;

            lock (DictMonitoring)
            {
                // Returns true only when the instance was stored, which happens for a new key or
                // when a disposed entry is replaced. A different live instance for the same host
                // stays in place, and the new one is not stored.
                if (!DictMonitoring.ContainsKey(strHostName))
                {
                    retVal = true;
                    DictMonitoring.Add(strHostName, instance);
                }
                else
                {
                    var m = DictMonitoring[strHostName];
                    if (m.IsDisposed)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "MonitoringManager.AddInstance({0}) adding newly created Monitoring instance since the existing one was disposed.", strHostName);
                        retVal = true;
                        DictMonitoring[strHostName] = instance;
                    }
                        // new instance is a dummy one, ok
                    else if (m != instance)
                    {
                        Logger.DoLog("MonitoringManager.AddInstance({0}) NOT adding newly created Monitoring instance since there is an existing one. Most probably instance is a dummy one for comparison reasons", strHostName);
                    }
                    else
                    {
                        Logger.DoLog("MonitoringManager.AddInstance({0}) NOT adding newly created Monitoring instance since it is already in DictMonitoring.", strHostName);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Remove the Monitoring object from MonitoringManager. It happens as the Proxy object is disposed.
        /// </summary>
        /// <param name="tobeRemoved">The Monitoring instance to be removed</param>
        internal static void RemoveInstance(Monitoring tobeRemoved)
        {
            // Nothing can be removed without a MachineName, because the key is derived from it.
            if (string.IsNullOrEmpty(tobeRemoved.MachineName))
            {
                Logger.DoLog(Logger.LogLevel.Warn, "RemoveInstance was passed in a Monitoring instance that has no MachineName set!");
                return;
            }

            lock (DictMonitoring)
            {
                // Removal is by key only. Whatever instance is registered under this host name is
                // removed, not necessarily tobeRemoved.
                var removeResult = DictMonitoring.Remove(tobeRemoved.MachineName.ToLowerInvariant());
                if (!removeResult)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "RemoveInstance({0}) did not find in DictMonitoring!", tobeRemoved.MachineName.ToLowerInvariant());
                }
            }
        }

        /// <summary>
        /// Returns the Monitoring instance registered for the given host name. If there is none, or the registered one
        /// is disposed, a new instance is created for the given endpoint and registered.
        /// </summary>
        /// <param name="strHostName">The host name of the monitoring service</param>
        /// <param name="strEndpoint">The wcf endpoint address of the monitoring service</param>
        /// <param name="alwaysCheckCoreConnection">Passed on to a newly created Monitoring</param>
        /// <returns>The Monitoring instance, or null if the host name is empty</returns>
        internal static Monitoring GetOrCreateInstance(string strHostName, string strEndpoint, bool alwaysCheckCoreConnection = false)
        {
            // Empty host names never reach the registry. Callers such as MonitoringBase get a null
            // owner.
            if (string.IsNullOrEmpty(strHostName))
            {
                Logger.DoLog(Logger.LogLevel.Info, "GetOrCreateInstance() was called with empty HostName, returning null!");
                return null;
            }

            strHostName = strHostName.ToLowerInvariant();
            lock (DictMonitoring)
            {
                try
                {
                    Monitoring retVal = null;

                    // A registered instance that is not disposed is reused, even when strEndpoint
                    // differs from the address it was created with.
                    if (DictMonitoring.ContainsKey(strHostName))
                    {
                        retVal = DictMonitoring[strHostName];
                    }

                    if (retVal == null || retVal.IsDisposed)
                    {
                        // Nothing can be created without an endpoint. A missing or disposed entry
                        // is then returned unchanged, as null or as the disposed instance.
                        if(!string.IsNullOrEmpty(strEndpoint))
                        {
                            // Creation runs inside the lock, so concurrent callers for any host
                            // wait for it. A failure here is logged and rethrown.
                            var foundBinding = ProxyEndpointHelper.CreateProxyBindingFromEndpointString(strEndpoint);
                            retVal = new Monitoring(new EndpointAddress(strEndpoint), foundBinding, alwaysCheckCoreConnection);
                            DictMonitoring[strHostName] = retVal;
                        }
                    }

                    return retVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Monitoring GetInstance(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Retrieves a Monitoring object via WCF. 
        /// </summary>
        /// <returns>a Proxy for the underlying Connect IoT Core Monitoring object that is provided by the IoT "Monitoring" host (including additional helper methods)</returns>
        /// <remarks>Use this method if you want to get a Monitoring class, dont know the service hostname, but know that all your applications always use the standard host names and ports as specified in this document<remarks>
        public static Monitoring GetOrCreateInstance()
        {
            // The channel factory only serves to ask the service for its host name. The registry
            // then finds or creates the Monitoring from the factory's endpoint address. The
            // factory is closed in finally on every path.
            ChannelFactory<ISiplaceMonitoring> siplaceMonitoringChannelFactory = null;
            try
            {
                siplaceMonitoringChannelFactory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoring>("Monitoring", "*");
                ISiplaceMonitoring siplaceMonitoring = null;
                siplaceMonitoring = EndpointHelper.GetProxyToService(siplaceMonitoringChannelFactory, ref siplaceMonitoring);
                var strHostName = EndpointCache.DoReliableCallFactory("Monitoring", siplaceMonitoring.GetHostName, siplaceMonitoringChannelFactory);
                EndpointHelper.CloseChannel(siplaceMonitoring);

                // The address string is used to rebuild the binding, and it becomes the endpoint
                // of any newly created Monitoring.
                return GetOrCreateInstance(strHostName, siplaceMonitoringChannelFactory.Endpoint.Address.ToString());
            }
            finally
            {
                EndpointHelper.CloseCommunicationObject(siplaceMonitoringChannelFactory);
            }
        }

        /// <summary>
        /// Retrieves a Monitoring object via WCF. 
        /// </summary>
        /// <param name="endpointConfigurationName"> Specifies the enpoint configuration to use to connect to the service that provides Monitoring (specified with endpoint.name in app.config)</param>
        /// <returns>a Proxy for the underlying Connect IoT Core Monitoring object that is provided by the IoT "Monitoring" host (including additional helper methods)</returns>
        /// <remarks>Use this method if you have an app.config with a custom endpoint configuration that you want to use<remarks>
        public static Monitoring GetOrCreateInstance(string endpointConfigurationName)
        {
            ChannelFactory<ISiplaceMonitoring> siplaceMonitoringChannelFactory = null;
            try
            {
                siplaceMonitoringChannelFactory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoring>("Monitoring", endpointConfigurationName);
                ISiplaceMonitoring siplaceMonitoring = null;
                siplaceMonitoring = EndpointHelper.GetProxyToService(siplaceMonitoringChannelFactory, ref siplaceMonitoring);
                var strHostName = EndpointCache.DoReliableCallFactory("Monitoring", siplaceMonitoring.GetHostName, siplaceMonitoringChannelFactory);

                return GetOrCreateInstance(strHostName, siplaceMonitoringChannelFactory.Endpoint.Address.ToString());
            }
            finally
            {
                EndpointHelper.CloseCommunicationObject(siplaceMonitoringChannelFactory);
            }
        }

        /// <summary>
        /// Retrieves a Monitoring object via WCF. 
        /// </summary>
        /// <param name="endpointAddress">The wcf endpoint address of the IoT "Monitoring" host service, as retrieved with ServiceDiscovery.GetMonitoringHosts</param>
        /// <param name="binding">The IoT "Monitoring" host service wcf endpoint binding, as retrieved with ServiceDiscovery.GetMonitoringHosts</param>
        /// <returns>a Proxy for the underlying Connect IoT Core Monitoring object that is provided by the IoT "Monitoring" host (including additional helper methods)</returns>
        /// <remarks>Use this method if you have determined the endpoint address of the IoT "Monitoring" host (e.g. with Service Discovery) and need 
        /// full control over the underlying wcf endpoint<remarks>
        public static Monitoring GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding)
        {
            // Uses false for alwaysCheckCoreConnection.
            return GetOrCreateInstance(endpointAddress, binding, false);
        }
 
        /// <summary>
        /// Retrieves a Monitoring object via WCF. 
        /// </summary>
        /// <param name="endpointAddress">The wcf endpoint address of the IoT "Monitoring" host service, as retrieved with ServiceDiscovery.GetMonitoringHosts</param>
        /// <param name="binding">The IoT "Monitoring" host service wcf endpoint binding, as retrieved with ServiceDiscovery.GetMonitoringHosts</param>
        /// <param name="alwaysCheckCoreConnection">Specify if the Monitoring class should always check the connection, even if it is already running in the remote call to the ISiplaceMonitoring wcf service</param>
        /// <returns>a Proxy for the underlying Connect IoT Core Monitoring object that is provided by the IoT "Monitoring" host (including additional helper methods)</returns>
        /// <remarks>Use this method if you have determined the endpoint address of the IoT "Monitoring" host (e.g. with Service Discovery) and need 
        /// full control over the underlying wcf endpoint<remarks>
        public static Monitoring GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding, bool alwaysCheckCoreConnection)
        {
            ChannelFactory<ISiplaceMonitoring> siplaceMonitoringChannelFactory = null;
            try
            {
                // Localhost is replaced before the factory is built. The host name query and the
                // registered endpoint therefore both use the replaced address.
                var replacedEndpoint = EndpointHelper.ReplaceLocalhost(endpointAddress);
                siplaceMonitoringChannelFactory = new ChannelFactory<ISiplaceMonitoring>(binding, replacedEndpoint);
                ISiplaceMonitoring siplaceMonitoring = null;
                EndpointHelper.AddWellKnownApplicationBehavior(siplaceMonitoringChannelFactory.Endpoint);
                siplaceMonitoring = EndpointHelper.GetProxyToService(siplaceMonitoringChannelFactory, ref siplaceMonitoring);
                var strHostName = EndpointCache.DoReliableCallFactory("Monitoring", siplaceMonitoring.GetHostName, siplaceMonitoringChannelFactory);
                return GetOrCreateInstance(strHostName, siplaceMonitoringChannelFactory.Endpoint.Address.ToString(), alwaysCheckCoreConnection);
            }
            finally
            {
                EndpointHelper.CloseCommunicationObject(siplaceMonitoringChannelFactory);
            }
        }

        #endregion
    }
}
