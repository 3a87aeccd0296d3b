using System;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities
{
    /// <summary>
    /// Calls a mock server: each request opens a connection to the endpoint's host and port,
    /// sends one <see cref="TcpPacketRequest"/> as JSON, and reads the reply until the server
    /// closes the connection.
    /// </summary>
    public class TcpSimpleClient
    {
        private readonly string m_Host;
        private readonly int m_Port;
        private readonly int m_TimeoutMs;

        /// <summary>
        /// Same settings as the mock servers: a loop back to a parent is left out.
        /// </summary>
        private readonly JsonSerializerSettings m_JsonSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        /// <param name="endpoint">An endpoint such as net.tcp://host:port/path; host and port are used.</param>
        /// <param name="timeoutMs">Time allowed to connect, to send and to wait for the reply.</param>
        public TcpSimpleClient(string endpoint, int timeoutMs)
            : this(new EndpointAddress(endpoint), timeoutMs)
        {
        }

        public TcpSimpleClient(EndpointAddress endpoint, int timeoutMs)
        {
            m_Host = endpoint.Uri.Host;
            m_Port = endpoint.Uri.Port;
            m_TimeoutMs = timeoutMs;
        }

        /// <summary>
        /// Sends the request and reads the reply as JSON of <typeparamref name="T"/>.
        /// </summary>
        public T RequestJson<T>(string method, params object[] args)
        {
            return JsonConvert.DeserializeObject<T>(Request(method, args));
        }

        /// <summary>
        /// Sends the request and returns the reply as plain text: a string as it is, a bool
        /// true when the reply is "true".
        /// </summary>
        public T RequestSimple<T>(string method, params object[] args)
        {
            string reply = Request(method, args);
            if (typeof(T) == typeof(bool))
            {
                return (T)(object)string.Equals(reply, "true", StringComparison.OrdinalIgnoreCase);
            }
            return (T)Convert.ChangeType(reply, typeof(T));
        }

        public string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj, m_JsonSettings);
        }

        /// <summary>
        /// One round trip. A server that closes without a reply (its handler failed) raises a
        /// <see cref="CommunicationException"/>.
        /// </summary>
        private string Request(string method, object[] args)
        {
            byte[] request = Encoding.UTF8.GetBytes(SerializeObject(new TcpPacketRequest { Method = method, Arguments = args }));
            using (var client = new TcpClient())
            {
                // A plain connect: Mono completes BeginConnect on a pool thread, and its WCF HTTP
                // hosts keep the pool busy, so waiting for it could outlast any timeout.
                client.Connect(m_Host, m_Port);
                client.SendTimeout = m_TimeoutMs;
                client.ReceiveTimeout = m_TimeoutMs;
                NetworkStream stream = client.GetStream();
                stream.Write(request, 0, request.Length);
                client.Client.Shutdown(SocketShutdown.Send);

                using (var reply = new MemoryStream())
                {
                    stream.CopyTo(reply);
                    if (reply.Length == 0)
                    {
                        throw new CommunicationException($"{m_Host}:{m_Port} gave no answer to '{method}'");
                    }
                    return Encoding.UTF8.GetString(reply.ToArray());
                }
            }
        }
    }
}
