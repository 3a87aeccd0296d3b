using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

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
                using (var request = new MemoryStream())
                {
                    m_Client.GetStream().CopyTo(request);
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
