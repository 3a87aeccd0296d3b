using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
	/// <summary>
	/// Caches all Monitoring instances being created and matches them in suitable cases
	/// </summary>
	public static class MonitoringManager
	{
		/// <summary>
		/// Cache of Monitoring instances keyed by lower-cased host name; every read and write of it
		/// is done under a lock on the dictionary itself.
		/// </summary>
		private static readonly Dictionary<string, Monitoring> DictMonitoring =
				new Dictionary<string, Monitoring>();

		#region Private Methods (7) 

		/// <summary>
		/// Registers an instance for a host and returns true only when it was stored, either as a
		/// new entry or in place of a disposed one.
		/// </summary>
		internal static bool AddInstance(string strHostName, Monitoring instance)
		{
			// Keys are lower-cased so that "HOST1" and "host1" share one cached instance.
			strHostName = strHostName.ToLowerInvariant();
			bool ret = false;
			lock (DictMonitoring)
			{
				if (!DictMonitoring.ContainsKey(strHostName))
				{
					ret = true;
					DictMonitoring.Add(strHostName, instance);
				}
				else
				{
					// An existing live instance is never replaced here; only a disposed one may be
					// overwritten.
					Monitoring value = DictMonitoring[strHostName];
					if (value.IsDisposed)
					{
						Logger.DoLog(Logger.LogLevel.Info,
							"MonitoringManager.AddInstance({0}) adding newly created Monitoring instance since the existing one was disposed.",
							strHostName);
						ret = true;
						DictMonitoring[strHostName] = instance;
					}
					else if (value != instance)
					{
						Logger.DoLog(
							"MonitoringManager.AddInstance({0}) NOT adding newly created Monitoring instance since there is an existing one. Most probably instance is a dummy one for comparison reasons",
							strHostName);
					}
					else
					{
						Logger.DoLog(
							"MonitoringManager.AddInstance({0}) NOT adding newly created Monitoring instance since it is already in DictMonitoring.",
							strHostName);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Removes the cache entry by the instance's lower-cased MachineName, without checking that
		/// the entry is this same instance.
		/// </summary>
		internal static void RemoveInstance(Monitoring tobeRemoved)
		{
			// Without a machine name there is no key to remove, so only a warning is logged.
			if (String.IsNullOrEmpty(tobeRemoved.MachineName))
			{
				Logger.DoLog(Logger.LogLevel.Warn, "RemoveInstance was passed in a Monitoring instance that has no MachineName set!");
				return;
			}

			lock (DictMonitoring)
			{
				if (!DictMonitoring.Remove(tobeRemoved.MachineName.ToLowerInvariant()))
				{
					Logger.DoLog(Logger.LogLevel.Warn, "RemoveInstance({0}) did not find in DictMonitoring!",
						tobeRemoved.MachineName.ToLowerInvariant());
				}
			}
		}

		/// <summary>
		/// Creates (if not exists yet) and returns a Monitoring instance tied to the Monitoring service endpoint of a machine
		/// </summary>
		/// <param name="strHostName">Name of the machine of which the Monitoring instance is needed</param>
		/// <param name="strEndpoint">Endpoint of the monitoring service, used when a new instance has to be created</param>
		/// <param name="alwaysCheckCoreConnection">Passed on to a newly created instance</param>
		/// <returns>Monitoring instance wrapping the monitoring service on that machine</returns>
		internal static Monitoring GetOrCreateInstance(string strHostName, string strEndpoint, bool alwaysCheckCoreConnection = false)
		{
			// An empty host name yields null instead of a cache entry under an empty key.
			if (String.IsNullOrEmpty(strHostName))
			{
				Logger.DoLog(Logger.LogLevel.Info, "GetOrCreateInstance() was called with empty HostName, returning null!");
				return null;
			}

			strHostName = strHostName.ToLowerInvariant();

			// The lookup, creation and store happen under one lock, so two callers for the same
			// host cannot each create an instance.
			lock (DictMonitoring)
			{
				try
				{
					Monitoring ret = null;
					if (DictMonitoring.ContainsKey(strHostName))
					{
						ret = DictMonitoring[strHostName];
					}

					// A missing or disposed entry is replaced; when no endpoint is given, the
					// disposed instance or null is returned unchanged.
					if (ret == null || ret.IsDisposed)
					{
						if (!String.IsNullOrEmpty(strEndpoint))
						{
							Binding b = ProxyEndpointHelper.CreateProxyBindingFromEndpointString(strEndpoint, null);
							ret = new Monitoring(new EndpointAddress(strEndpoint), b, alwaysCheckCoreConnection);
							DictMonitoring[strHostName] = ret;    // when ret was not null here, it would mean it has been disposed => replace existing instance
						}
					}
					return ret;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Monitoring GetInstance(): Got exception!", Logger.LogLevel.Error, ex);
					throw;    // this marker is needed to enable JIT debugging when this exception is processed by a global exception handler (WCF instance client e.g.)
				}
			}
		}

		#endregion Private Methods

		#region Public Methods (7) 

		/// <summary>
		/// Creates a Monitoring instance tied to the actual host's monitoring service, or returns an already-created instance
		/// </summary>
		/// <returns>Monitoring instance wrapping the monitoring service of the actual host</returns>
		public static Monitoring GetOrCreateInstance()
		{
			// Resolves the host name by calling the service itself, then uses it as the cache key,
			// so instances reached by different endpoints to one host are shared.
			ChannelFactory<IValvirioMonitoring> localEpaFactory = null;

			try
			{
				localEpaFactory = ProxyEndpointHelper.GetChannelFactory<IValvirioMonitoring>(
					"Monitoring", "*");

				// retrieves monitoring endpoint (e.g. "http://localhost:51140/ValvirioMonitoring/PollingDuplex/NetTcp/ValvirioMonitoringService") since there is only one instance
				IValvirioMonitoring conn = null;

				conn = EndpointHelper.GetProxyToService(localEpaFactory, ref conn, true, true);
				// The host name is asked from the service so the key matches the machine that
				// actually answers.
				string strHostName = EndpointCache.DoReliableCallFactory("Monitoring", conn.GetHostName, localEpaFactory);
				EndpointHelper.CloseChannel(conn);

				return GetOrCreateInstance(strHostName, localEpaFactory.Endpoint.Address.ToString());
			}
			finally
			{
				// The factory is only needed for the host name lookup; the cached Monitoring
				// builds its own channel from the endpoint address string.
				EndpointHelper.CloseCommunicationObject(localEpaFactory);
			}
		}

		/// <summary>
		/// Creates a Monitoring instance tied to the monitoring service provided by the passed endpoint configuration,
		/// or returns an already-created instance
		/// </summary>
		/// <param name="endpointConfigurationName">Name of the multiSite endpoint to the service - see App/Web.config e.g. "http://localhost/ValvirioMonitoring/PollingDuplex/NetTcp/ValvirioMonitoringService"</param>
		/// <returns>Monitoring instance wrapping the monitoring service defined by the passed endpoint configuration</returns>
		public static Monitoring GetOrCreateInstance(string endpointConfigurationName)
		{
			ChannelFactory<IValvirioMonitoring> epaFactory = null;

			try
			{
				epaFactory = ProxyEndpointHelper.GetChannelFactory<IValvirioMonitoring>(
					"Monitoring", endpointConfigurationName);

				// retrieves monitoring endpoint (e.g. "http://localhost:51140/ValvirioMonitoring/PollingDuplex/NetTcp/ValvirioMonitoringService") since there is only one instance
				IValvirioMonitoring conn = null;
				conn = EndpointHelper.GetProxyToService(epaFactory, ref conn, true, true);

				// Same flow as the parameterless overload, but the factory comes from the named
				// endpoint configuration.
				return GetOrCreateInstance(
					EndpointCache.DoReliableCallFactory("Monitoring", conn.GetHostName, epaFactory),
					epaFactory.Endpoint.Address.ToString());
			}
			finally
			{
				EndpointHelper.CloseCommunicationObject(epaFactory);
			}
		}

		/// <summary>
		/// Creates a Monitoring instance tied to the monitoring service provided by the passed endpoint and binding,
		/// or returns an already-created instance - most of the time, alwaysCheckCoreConnection is false, because it is not depending on
		/// a connection of that Monitoring service to the core, it could be that this connection is down - e.g. if the connection of the registration
		/// service to the core gets interrupted - and monitoring host is still being used (even though it is currently not showing data) and
		/// will do it again when connection to the core is back.
		/// </summary>
		/// <param name="endpointAddress">Endpoint of the dedicated monitoring service (e.g. in ../Monitoring/PollingDuplex/..)</param>
		/// <param name="binding">binding to that service</param>
		/// <returns>Monitoring instance wrapping the monitoring service defined by the passed endpoint and binding</returns>
		public static Monitoring GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding)
		{
			// Core connection is not checked by default, so a host stays usable while its link to
			// the core is down.
			return GetOrCreateInstance(endpointAddress, binding, false);
		}

		/// <summary>
		/// Creates a Monitoring instance tied to the monitoring service provided by the passed endpoint and binding,
		/// or returns an already-created instance
		/// </summary>
		/// <param name="endpointAddress">Endpoint of the dedicated monitoring service (e.g. in ../Monitoring/PollingDuplex/..)</param>
		/// <param name="binding">binding to that service</param>
		/// <param name="alwaysCheckCoreConnection">see GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding)</param>
		/// <returns>Monitoring instance wrapping the monitoring service defined by the passed endpoint and binding</returns>
		public static Monitoring GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding,
			bool alwaysCheckCoreConnection)
		{
			ChannelFactory<IValvirioMonitoring> epaFactory = null;

			try
			{
				// localhost is replaced before the factory is built, so the address stored as the
				// endpoint is the one actually used.
				EndpointAddress newEndpointAddress = EndpointHelper.ReplaceLocalhost(endpointAddress);

				epaFactory = new ChannelFactory<IValvirioMonitoring>(binding, newEndpointAddress);
				// retrieves monitoring endpoint (e.g. "http://localhost:51140/ValvirioMonitoring/PollingDuplex/NetTcp/ValvirioMonitoringService") since there is only one instance
				IValvirioMonitoring conn = null;
				// The behavior has to be added to the endpoint before the first channel is opened
				// from the factory.
				EndpointHelper.AddWellKnownApplicationBehavior(epaFactory.Endpoint);
				conn = EndpointHelper.GetProxyToService(epaFactory, ref conn, true, true);

				// The alwaysCheckCoreConnection flag only applies when a new instance is created;
				// an instance already cached for the host is returned as it is.
				return GetOrCreateInstance(EndpointCache.DoReliableCallFactory("Monitoring", conn.GetHostName, epaFactory),
					epaFactory.Endpoint.Address.ToString(), alwaysCheckCoreConnection);
			}
			finally
			{
				EndpointHelper.CloseCommunicationObject(epaFactory);
			}
		}
		#endregion Public Methods
	}
}
