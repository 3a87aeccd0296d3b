using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The mock servers that one extension (or the core) talks to, as the stand-in starts them.
    /// Each subclass is found by reflection; it starts its servers, registers their service
    /// descriptions with the configuration manager and adds the typed commands that fire the
    /// servers' events at the driver.
    /// </summary>
    public abstract class ServerModule
    {
        /// <summary>
        /// A typed command: its usage text and what it does with the words after its name.
        /// </summary>
        public class Command
        {
            public string Usage;
            public Action<string[]> Run;
        }

        /// <summary>
        /// The name that selects this module on the command line (the extension's name).
        /// </summary>
        public abstract string Name { get; }

        public Dictionary<string, Command> Commands { get; } = new Dictionary<string, Command>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Starts the servers and registers them at the given factory-layout element.
        /// </summary>
        public abstract void Start(MockConfigurationManager configurationManager, string layoutElement);

        public virtual void Stop()
        {
        }

        protected void AddCommand(string name, string usage, Action<string[]> run)
        {
            Commands[name] = new Command { Usage = usage, Run = run };
        }

        /// <summary>
        /// The one eventing server of the stand-in, once a module has started it.
        /// </summary>
        protected static MockEventingServer Eventing { get; private set; }

        /// <summary>
        /// Starts the eventing server and registers it, unless it runs already, and returns its
        /// registered description: the driver subscribes there, and the modules find there who
        /// subscribed to their topics.
        /// </summary>
        protected static ServiceDescription StartEventing(MockConfigurationManager configurationManager)
        {
            if (Eventing == null)
            {
                Eventing = new MockEventingServer();
                configurationManager.RegisterMockService("", Eventing.GetServiceDescription());
            }
            return configurationManager.RegisteredServices.First(s => s.ServiceName == "Eventing");
        }

        /// <summary>
        /// The endpoints subscribed to the topic on the registered eventing servers.
        /// </summary>
        protected static List<string> Subscribers(MockConfigurationManager configurationManager, string topic)
        {
            return configurationManager.RegisteredServices
                .Where(s => s.ServiceName == "Eventing")
                .SelectMany(s => new Subscriber(new EndpointAddress(s.MetadataEndpoints[0]), null).GetSubscriptions(new SubscriptionDescriptor { Topic = topic }))
                .Select(subscription => subscription.Delivery.NotifyTo.ToString())
                .ToList();
        }
    }
}
