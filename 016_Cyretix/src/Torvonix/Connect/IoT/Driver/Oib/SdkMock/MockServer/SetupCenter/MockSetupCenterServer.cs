using System;
using System.Collections.Generic;
using System.ServiceModel;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.SetupCenter
{
    /// <summary>
    /// Answers setup-center calls that arrive as TcpPacketRequest, keyed by method name.
    /// </summary>
    public class MockSetupCenterServer : MockOibServer
    {
        private string m_Address;
        private int m_Port;


        public int Port => m_Port;
        public string Address => m_Address;

        /// <summary>
        /// Topic keys ignore case, so "Line1" and "LINE1" share one subscriber list.
        /// </summary>
        private Dictionary<string, List<Subscription>> m_SubscribedTopics = new Dictionary<string, List<Subscription>>(StringComparer.InvariantCultureIgnoreCase);



        private Dictionary<string, Object> m_InternalData = new Dictionary<string, object>();


        public MockSetupCenterServer(string address, int port) : base()
        {
            m_Address = address;
            m_Port = (port <= 0) ? TcpServer.GetFreePort(1024) : port;

        }

        public MockSetupCenterServer(int port) : this("127.0.0.1", port)
        {
        }

        public MockSetupCenterServer() : this("127.0.0.1", 0)
        {
        }

        /// <summary>
        /// Unknown method names throw NotImplementedException instead of returning an empty answer.
        /// </summary>
        public override string HandleRequest(TcpPacketRequest req)
        {
            switch (req.Method)
            {
                case "Subscribe2":
                    {
                        // Arguments are positional: topic, notify address, end time, delivery
                        // mode. Missing items throw an index error.
                        var topic = req.Arguments[0].ToString();

                        var notifyTo = new EndpointAddress(req.Arguments[1].ToString());

                        // Stored nowhere, so subscriptions never expire here. The cast throws if
                        // the argument is not a boxed DateTime.
                        var endTo = (DateTime)req.Arguments[2];

                        // Enum.Parse is case-sensitive and throws on unknown names.
                        var deliveryMode = (DeliveryModeType)Enum.Parse(typeof(DeliveryModeType), req.Arguments[3].ToString());

                        // set delivery information
                        var descriptor = new Subscription
                        {
                            Delivery = new Delivery()
                            {
                                NotifyTo = notifyTo,

                                DeliveryMode = deliveryMode.ToString()
                            },
                            Manager = new SubscriptionManager() { Identifier = new Identifier(Guid.NewGuid().ToString()) }
                        };

                        if (!m_SubscribedTopics.ContainsKey(topic))
                        {
                            m_SubscribedTopics.Add(topic, new List<Subscription>());
                        }

                        // A repeated subscription for the same address is added again, so the
                        // address then appears twice in GetSubscribers.
                        m_SubscribedTopics[topic].Add(descriptor);



                        // Returns the new GUID that identifies this subscription.
                        return descriptor.Manager.Identifier.Value;
                    }
                case "GetSubscriptions":
                    {
                        var descriptor = JsonConvert.DeserializeObject<SubscriptionDescriptor>(req.Arguments[0].ToString());

                        List<Subscription> subsc;
                        // An unknown topic yields "[]" rather than null.
                        if (!m_SubscribedTopics.TryGetValue(descriptor.Topic, out subsc) || subsc == null)
                        {
                            subsc = new List<Subscription>();
                        }

                        return JsonConvert.SerializeObject(subsc);
                    }
                // Always reports table "1" at location 1 as ready, whatever the machine. Only
                // MachineId echoes the input.
                case "SiplaceSetupCenter/IsMachineReadyForMoveOutChangeoverTables":
                    {
                        string machineId = JsonConvert.DeserializeObject<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.IsMachineReadyForMoveOutChangeoverTablesRequest>(req.Arguments[0].ToString()).MachineId;

                        return JsonConvert.SerializeObject(
                            new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.IsMachineReadyForMoveOutChangeoverTablesResponse()
                            {
                                ResultState = 1,
                                Messages = new List<string>() { "This is a sample message" },
                                TableLocationsMoveOut = new List<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableLocationMoveOut>()
                                {

                                    new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableLocationMoveOut() {
                                        IsReadyToMoveOut = true,
                                        ErrorCode = 0,
                                        TableLocation = new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableLocation()
                                        {
                                            TableId = "1",
                                            Machine = new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MachineLocator()
                                            {
                                                MachineId = machineId,
                                                MachineName = "Statio1",
                                                MachineType = "Sx2",
                                                LineName= "Line1",
                                                LinePath = "Line1"
                                            },
                                            Location = 1,
                                            TableState = 1,
                                            Device = 1,
                                            IsConstantTable = true,
                                            DockingStation = new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.DockingStation()
                                            {
                                                DockingStationId = "1"
                                            }
                                        }
                                    }
                                }

                            });
                    }

                default:
                    throw new NotImplementedException($"MockSetupCenterServer/HandleRequest/{req.Method}");
            }
        }

        public ServiceDescription GetServiceDescription()
        {
            // Uses the base class address and port, not m_Address and m_Port from this
            // constructor, which are only exposed through properties.
            string url = $"net.tcp://{base.Address}:{base.Port}/MockOibServer/SetupCenter/{Guid.NewGuid()}";
            return new ServiceDescription()
            {
                ServiceName = "SIPLACE.SetupCenter.MaterialControl",
                ServiceVersion = "1.0.0",
                ID = 30001,
                MetadataEndpoints = new System.Collections.Generic.List<Uri>()
                {
                    new Uri(url)
                }
            };
        }


        /// <summary>
        /// Gets the list of subscribers for a topic
        /// </summary>
        /// <param name="topic">Subscription topic</param>
        /// <returns>Returns list of subscribers</returns>
        public List<string> GetSubscribers(string topic)
        {
            // Returns an empty list for an unknown topic. Each entry is the notify address as
            // text.
            List<string> subscribers = new List<string>();

            if (m_SubscribedTopics.ContainsKey(topic))
            {

                foreach (var sub in m_SubscribedTopics[topic])
                {
                    subscribers.Add(sub.Delivery.NotifyTo.ToString());
                }

            }

            return subscribers;
        }


    }
}
