// Stand-in for the line's operator-assist side. The OperatorAssist extension sends its assists one
// way through a message queue (net.msmq), which nothing carries under Mono (see the README), so
// this stand-in reaches the extension through the operator-assist source that the extension hosts
// and registers with the configuration manager.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// Asks the registered operator-assist sources whether they answer and which assists they hold,
    /// and tells them which assist the operator handled.
    /// </summary>
    public class OperatorAssistModule : ServerModule
    {
        private MockConfigurationManager m_ConfigurationManager;

        public override string Name => "OperatorAssist";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_ConfigurationManager = configurationManager;

            AddCommand("OperatorAssist.Sources", ": the registered sources and the assists each holds", a =>
            {
                foreach (var source in Sources())
                {
                    source.Value.CheckConnectionState(new CheckConnectionStateRequest());
                    var assists = source.Value.GetAllOperatorAssists(new GetAllOperatorAssistsRequest()).OperatorAssists ?? new www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data.OperatorAssist[0];
                    Console.WriteLine($"{source.Key}: answers, {assists.Length} active assist(s)");
                    foreach (var assist in assists)
                    {
                        Console.WriteLine($"  {assist.AssistGuid} priority {assist.Priority} '{assist.DescriptionEnglish}' at '{assist.AssistLocation?.SiplaceProLinePath}' '{assist.AssistLocation?.SiplaceProDevicePath}'");
                    }
                }
            });
            AddCommand("OperatorAssist.Handle", "<assist id>: the operator handled the assist", a =>
            {
                foreach (var source in Sources())
                {
                    source.Value.HandleAssist(new HandleAssistRequest { AssistGuid = new Guid(a[0]) });
                    Console.WriteLine($"{source.Key}: assist {a[0]} handled");
                }
            });
        }

        /// <summary>
        /// A client for each operator-assist source registered with the configuration manager.
        /// </summary>
        private Dictionary<Uri, IOperatorAssistSource> Sources()
        {
            var sources = m_ConfigurationManager.RegisteredServices
                .Where(s => s.ServiceName == "OperatorAssistReceiver.ConnectIoT.Service")
                .ToDictionary(s => s.MetadataEndpoints[0], s => new ChannelFactory<IOperatorAssistSource>(new WSHttpBinding(SecurityMode.None), new EndpointAddress(s.MetadataEndpoints[0])).CreateChannel());
            if (sources.Count == 0)
            {
                Console.WriteLine("no operator-assist source is registered");
            }
            return sources;
        }
    }
}
