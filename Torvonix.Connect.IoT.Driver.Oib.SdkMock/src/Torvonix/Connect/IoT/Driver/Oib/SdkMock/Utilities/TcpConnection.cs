using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities
{
    /// <summary>
    /// One accepted connection of a <see cref="TcpServer"/>. The client writes its whole request
    /// and shuts down its sending side; the request is then handed to <see cref="OnReceive"/>
    /// at once.
    /// </summary>
    public class TcpConnection
    {
        private readonly TcpClient m_Client;
        private readonly string m_RemoteEndPoint;

        /// <summary>
        /// Runs with the whole request once the client has finished sending.
        /// </summary>
        public Action<TcpConnection, byte[]> OnReceive { get; set; }

        /// <summary>
        /// Runs when reading the request or handling it fails.
        /// </summary>
        public Action<TcpConnection, Exception> OnError { get; set; }

        /// <summary>
        /// When set, a WCF net.tcp client on this port (its preamble starts with the version
        /// record, byte 0; a mock request starts with its JSON text) is relayed to this port on
        /// the same address, where a WCF host listens.
        /// </summary>
        public int WcfRelayPort { get; set; }

        internal TcpConnection(TcpClient client)
        {
            m_Client = client;
            m_RemoteEndPoint = client.Client.RemoteEndPoint?.ToString();
        }

        /// <summary>
        /// Reads the request to its end and hands it to <see cref="OnReceive"/>. An empty request
        /// only closes the connection.
        /// </summary>
        internal void Receive()
        {
            try
            {
                NetworkStream stream = m_Client.GetStream();
                int first = stream.ReadByte();
                if (first == 0 && WcfRelayPort > 0)
                {
                    Relay(stream);
                    return;
                }
                using (var request = new MemoryStream())
                {
                    if (first >= 0)
                    {
                        request.WriteByte((byte)first);
                    }
                    stream.CopyTo(request);
                    if (request.Length == 0)
                    {
                        Close();
                        return;
                    }
                    OnReceive?.Invoke(this, request.ToArray());
                }
            }
            catch (Exception ex)
            {
                Close();
                OnError?.Invoke(this, ex);
            }
        }

        /// <summary>
        /// Passes the bytes both ways between the client and the WCF host until either side closes.
        /// </summary>
        private void Relay(NetworkStream stream)
        {
            var host = new TcpClient();
            host.Connect(((IPEndPoint)m_Client.Client.LocalEndPoint).Address, WcfRelayPort);
            NetworkStream hostStream = host.GetStream();
            hostStream.WriteByte(0);
            new Thread(() => Pump(hostStream, stream, m_Client)) { IsBackground = true }.Start();
            Pump(stream, hostStream, host);
        }

        private static void Pump(Stream from, Stream to, TcpClient toClient)
        {
            try
            {
                from.CopyTo(to);
            }
            catch (Exception)
            {
                // The other side closed; the connection ends with it.
            }
            toClient.Close();
        }

        /// <summary>
        /// Writes the text as UTF-8.
        /// </summary>
        public void Send(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? "");
            m_Client.GetStream().Write(data, 0, data.Length);
        }

        /// <summary>
        /// Closes the connection; the client reads the end of the reply.
        /// </summary>
        public void Close()
        {
            m_Client.Close();
        }

        public override string ToString()
        {
            return m_RemoteEndPoint ?? base.ToString();
        }
    }
}
