using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer
{
    /// <summary>
    /// Template class used to mock all other OIB server
    /// </summary>
    public abstract class MockOibServer
    {
        /// <summary>
        /// Similar as a socket server to serve forever
        /// </summary>
        private TcpServer m_Server;

        /// <summary>
        /// Runs once per received packet; its return value is sent back as the whole reply before
        /// the connection is closed.
        /// </summary>
        public abstract string HandleRequest(TcpPacketRequest req);

        /// <summary>
        /// Returns the Local Address of the curernt Tcp Server
        /// </summary>
        public string Address
        {
            get
            {
                // Before the server is bound the local loopback address is reported, so the value
                // is never null.
                return (m_Server?.LocalEndPoint as IPEndPoint)?.Address.ToString() ?? "127.0.0.1";
            }
        }

        /// <summary>
        /// Return the Local Port of the curernt Tcp Server
        /// </summary>
        public int Port
        {
            get
            {
                // -1 means there is no bound endpoint yet.
                return (m_Server?.LocalEndPoint as IPEndPoint)?.Port ?? -1;
            }
        }

        /// <summary>
        /// The port of a WCF host that answers WCF net.tcp clients of this server's port (see
        /// <see cref="TcpConnection.WcfRelayPort"/>); 0 for none.
        /// </summary>
        public int WcfRelayPort { get; set; }

        /// <summary>
        /// Provides the syncronization object when writting to console,
        /// to avoid simulatenous 'thread' writting to console 
        /// </summary>
        private object m_Sync = new object();

        /// <summary>
        /// Klass consumers may register custom handlers optionally for custom protocols
        /// example. GetListOfErrors/etc
        /// </summary>
        protected Dictionary<string, Func<TcpPacketRequest, string>> _customHandlers = new Dictionary<string, Func<TcpPacketRequest, string>>();

        /// <summary>
        /// JSON serde settings
        /// </summary>
        private JsonSerializerSettings jsonSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public MockOibServer(string address, int port)
        {
            StartServer(address, port);
        }

        public MockOibServer(int port) : this("127.0.0.1", port) { }

        public MockOibServer() : this("127.0.0.1", 0) { }

        /// <summary>
        /// Startes the Tcp server
        /// </summary>
        private void StartServer(string address, int port)
        {
            // Only zero picks a free port here; a negative port is passed to TcpServer as is.
            m_Server = new TcpServer(address, port == 0 ? TcpServer.GetFreePort(1024) : port);

            m_Server.Start((connection) =>
            {
                connection.WcfRelayPort = WcfRelayPort;
                connection.OnReceive = (TcpConnection client, byte[] data) =>
                {
                    try
                    {
                        // ignore empty packets
                        if (data[0] == '\0')
                        {
                            return;
                        }

                        // deserialize the object
                        string json = Encoding.UTF8.GetString(data);
                        var request = JsonConvert.DeserializeObject<TcpPacketRequest>(json);

                        string result = HandleRequest(request);
                        client.Send(result);
                    }
                    finally
                    {
                        // One request per connection: the connection always closes after one
                        // packet, whether it was answered or threw.
                        client.Close();
                    }
                };
                connection.OnError = (client, ex) =>
                {
                    // The lock keeps the colour change and the several lines of one error together
                    // when connections fail at the same time.
                    lock (m_Sync)
                    {
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine($"OnError: ************************ Server: {Address}:{Port}");
                        Console.WriteLine($"OnError: {client} {ex.Message}");
                        Console.WriteLine(ex.StackTrace);
                        Console.WriteLine($"OnError: ************************");
                        Console.ResetColor();
                    }
                };
            });
        }

        /// <summary>
        /// Stop server
        /// </summary>
        public void StopServer()
        {
            m_Server.Stop();
        }

        /// <summary>
        /// Serializes using our custom jsonSettings
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public string SerializeObject(object json)
        {
           return JsonConvert.SerializeObject(json, jsonSettings);
        }

        /// <summary>
        /// Consumers may register custom handlers for certain method name
        /// </summary>
        /// <param name="method">method name to invoke on the server</param>
        /// <param name="callback">Callback method to execute, which reseives args and expects a string response</param>
        public void RegisterCustomHander(string method, Func<TcpPacketRequest, string> callback)
        {
            // Add throws on a duplicate method name. Handlers are only stored here; HandleRequest
            // in the subclasses shown does not consult them.
            _customHandlers.Add(method, callback);
        }
    }
}
