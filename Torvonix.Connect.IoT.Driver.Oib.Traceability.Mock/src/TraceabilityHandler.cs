/*
 * Connect opens up to two WCF hosts for one line or service path and ties them into OIB. Unless
 * the mode is Interlocking, it opens a subscription receiver host and gives that host's address to
 * the subscription manager for the traceability data topic. Unless the mode is Subscription, it
 * opens an interlocking callback host and registers it as an OIB service at the given factory
 * layout element. OpenHost builds both hosts on a port from the OIB core, and the hosts are kept
 * in fields that Disconnect reads, so Disconnect closes only the hosts of the latest Connect and
 * then removes the OIB registration.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.Traceability.Common;
using Torvonix.Connect.IoT.Driver.Oib.Traceability.Enums;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service;
using www.valvirio.com.OIB._2016._05.Traceability.Contracts.CallbackService;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability
{
	/// <summary>
	/// Starts the traceability services for one service path, as the operation mode says:
	/// Subscription hosts <see cref="TraceabilitySubscriptionService"/> and subscribes to the
	/// traceability data topic; Interlocking hosts <see cref="TraceabilityInterlockingService"/>
	/// and registers it in OIB, where the traceability server looks for it; Both does both.
	/// </summary>
	public class TraceabilityHandler : IExtensionHandler
	{
		/// <summary>
		/// All four are taken from the provider once in the constructor and kept for the handler's
		/// lifetime.
		/// </summary>
		private SharedServices m_SharedServices;
		private ExtensionSettings m_ExtensionSettings;
		private IServiceProvider m_Provider;
		private IDriverLogger m_Log;

		/// <summary>
		/// Host of the subscription service (null while not connected or in Interlocking mode)
		/// </summary>
		private ServiceHost m_SubscriptionHost;

		/// <summary>
		/// Host of the interlocking service (null while not connected or in Subscription mode)
		/// </summary>
		private ServiceHost m_InterlockingHost;

		/// <summary>
		/// Service name used in the subscription receiver endpoint
		/// </summary>
		private readonly string c_ClientServiceName = "TraceabilityDataReceiver.ConnectIoT.Service";

		/// <summary>
		/// Service name under which the traceability server finds the interlocking service
		/// </summary>
		private readonly string c_CallbackServiceName = "CYRETIX.TraceabilityClient.CallbackService";

		/// <summary>
		/// The topic to receive traceability data
		/// </summary>
		private readonly string c_TopicTraceabilityData = "SIPLACE:OIB:Traceability:TraceabilityData";

		public TraceabilityHandler(IServiceProvider provider)
		{
			m_Provider = provider;
			m_Log = provider.GetRequiredService<IDriverLogger>();
			m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
			m_SharedServices = provider.GetRequiredService<SharedServices>();
			// The readonly name can still be extended here because this is the constructor; with a
			// suffix of "_A" the receiver path begins
			// "TraceabilityDataReceiver.ConnectIoT.Service_A/".
			c_ClientServiceName += m_ExtensionSettings.SubscriptionNameSuffixResolved;
		}

		public void Connect(string serviceIsa95Path, ILineData line = null)
		{
			// Used only in log and product texts; the endpoint path and the OIB registration use
			// the other forms below.
			var path = line != null ? line.FullPath : serviceIsa95Path;
			try
			{
				// Runs for Subscription and Both.
				if (m_ExtensionSettings.OperationMode != OperationMode.Interlocking)
				{
					// A line gives "Line/<OID>"; otherwise the ISA-95 path's colons become
					// slashes, so "Site:Area:L1" yields the URL segments "Site/Area/L1".
					var servicePath = line != null ? "Line/" + line.OID : serviceIsa95Path.Replace(":", "/");
					// The host is stored before the subscription is created, so if
					// CreateSubscription throws, Disconnect still closes it.
					m_SubscriptionHost = OpenHost(m_Provider.GetRequiredService<TraceabilitySubscriptionService>(), typeof(ITraceabilityDataDuplex), $"{c_ClientServiceName}/{servicePath}");
					// ReceiverEndpoint is the contract endpoint, because OpenHost adds it before
					// the mex endpoint; FilterValue is null when no line is given.
					m_SharedServices.OibSubscriptionManager.CreateSubscription(new SubscriptionDescription()
					{
						Identifier = m_SharedServices.Extension.Name,
						Expiration = m_ExtensionSettings.SubscriptionExpiration,
						ReceiverEndpoint = m_SubscriptionHost.Description.Endpoints[0].Address.Uri.ToString(),
						Topic = c_TopicTraceabilityData,
						FilterKey = "Line",
						FilterValue = line?.FullPath
					});
				}

				// Runs for Interlocking and Both.
				if (m_ExtensionSettings.OperationMode != OperationMode.Subscription)
				{
					// The path "TraceabilityCallback" is fixed; with CallbackPort 0 the host takes
					// the first free port at or after CallbackBasePort + CallbackPortRange.
					m_InterlockingHost = OpenHost(m_Provider.GetRequiredService<TraceabilityInterlockingService>(), typeof(ITraceabilityDataCallback), "TraceabilityCallback");
					m_Log.Info($"Registering the traceability interlocking service into OIB Core (in Factory Layout Element '{serviceIsa95Path}')");
					// With UnregisterFirst, the registration under this service name and layout
					// element is removed before registering again.
					if (m_ExtensionSettings.RegisterMode == RegisterMode.UnregisterFirst)
					{
						m_SharedServices.OibConfigurationManager.UnregisterOibService(c_CallbackServiceName, serviceIsa95Path);
					}
					// Registers the interlocking host's contract endpoint uri under the fixed
					// callback service name at serviceIsa95Path, the same name and element
					// Disconnect unregisters.
					m_SharedServices.OibConfigurationManager.RegisterOibService(
						serviceName: c_CallbackServiceName,
						serviceVersion: "1.0",
						productName: $"Connect IoT Traceability Handler for {path}",
						productDesc: $"Connect IoT Traceability interlocking Handler for {path}",
						uri: m_InterlockingHost.Description.Endpoints[0].Address.Uri,
						factoryLayoutElement: serviceIsa95Path);
				}
			}
			catch (Exception ex)
			{
				// Logged and rethrown, so the caller sees the failure; hosts already opened stay
				// in their fields for Disconnect to close.
				m_Log.Error($"Failed to connect Traceability for '{path}': {ex.Message}");
				throw;
			}
		}

		/// <summary>
		/// Errors here are logged and not rethrown; the first failing step skips the steps after
		/// it.
		/// </summary>
		public void Disconnect(string serviceIsa95Path, ILineData line = null)
		{
			var path = line != null ? line.FullPath : serviceIsa95Path;
			try
			{
				m_Log.Info($"Disconnecting from Traceability for {path}");
				// Each field is cleared after closing, so a repeated Disconnect finds nothing to
				// close.
				m_SubscriptionHost?.Close();
				m_SubscriptionHost = null;
				// The OIB registration is removed only when an interlocking host was open, using
				// the serviceIsa95Path passed to this call.
				if (m_InterlockingHost != null)
				{
					m_InterlockingHost.Close();
					m_InterlockingHost = null;
					m_SharedServices.OibConfigurationManager.UnregisterOibService(c_CallbackServiceName, serviceIsa95Path);
				}
			}
			catch (Exception ex)
			{
				m_Log.Error($"Failed to disconnect from Traceability for '{path}': {ex.Message}");
			}
		}

		/// <summary>
		/// Hosts the service over HTTP at the callback port, under the given path
		/// </summary>
		private ServiceHost OpenHost(object service, Type contract, string servicePath)
		{
			var endpoint = $"http://{m_SharedServices.OibCore.MachineName()}:{m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort, m_SharedServices.CommunicationSettings.CallbackBasePort + m_ExtensionSettings.CallbackPortRange)}/{servicePath}";
			// No transport or message security; proxies are skipped and the quotas are lifted to
			// int.MaxValue, so large messages aren't rejected at the 65536-byte default.
			var binding = new WSHttpBinding(SecurityMode.None)
			{
				BypassProxyOnLocal = true,
				UseDefaultWebProxy = false,
				MaxReceivedMessageSize = int.MaxValue,
				ReaderQuotas =
				{
					MaxArrayLength = int.MaxValue,
					MaxDepth = int.MaxValue,
					MaxStringContentLength = int.MaxValue
				}
			};

			m_Log.Info($"Starting the {service.GetType().Name} host at '{endpoint}'");
			// The host wraps the given instance rather than creating one per call.
			var host = new ServiceHost(service, new Uri(endpoint));
			host.AddServiceEndpoint(contract, binding, endpoint);
			// A host built around an existing instance fails to open unless InstanceContextMode is
			// Single.
			host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;

			// Publishes metadata by HTTP GET and over a mex endpoint at "<endpoint>/mex".
			var metadataBehavior = host.Description.Behaviors.Find<ServiceMetadataBehavior>() ?? new ServiceMetadataBehavior();
			metadataBehavior.HttpGetEnabled = true;
			host.Description.Behaviors.Add(metadataBehavior);
			host.AddServiceEndpoint(ServiceMetadataBehavior.MexContractName, MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

			// Runs before Open, while the description can still change, so endpoint hosts are
			// moved to MachineName() before the host listens.
			m_SharedServices.OibCore.ValidateService(host.Description);
			host.Open();
			return host;
		}
	}
}
