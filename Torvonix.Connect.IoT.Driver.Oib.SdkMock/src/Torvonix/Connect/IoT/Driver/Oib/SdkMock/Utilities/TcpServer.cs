using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities
{
    /// <summary>
    /// Listens on one address and port and hands every accepted connection to the callback given
    /// to <see cref="Start"/>; each connection is then read on the thread pool.
    /// </summary>
    public class TcpServer
    {
        private readonly TcpListener m_Listener;

        /// <summary>
        /// The bound address and port (the port the system chose when 0 was given).
        /// </summary>
        public EndPoint LocalEndPoint => m_Listener.LocalEndpoint;

        public TcpServer(string address, int port)
        {
            m_Listener = new TcpListener(IPAddress.Parse(address), port);
            // A server started again on the port of a stopped one binds while the old
            // connections wait out their close.
            m_Listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        }

        /// <summary>
        /// Binds and starts accepting. <paramref name="onConnection"/> runs for each connection
        /// before its request is read, so it can set the connection's handlers.
        /// </summary>
        public void Start(Action<TcpConnection> onConnection)
        {
            m_Listener.Start();
            var acceptThread = new Thread(() =>
            {
                while (true)
                {
                    TcpConnection connection;
                    try
                    {
                        connection = new TcpConnection(m_Listener.AcceptTcpClient());
                    }
                    catch (Exception)
                    {
                        // Stop closes the listener, which ends the loop.
                        return;
                    }
                    onConnection(connection);
                    // Its own thread rather than the pool's: under Mono each WCF HTTP host keeps pool
                    // threads busy, and a queued read would wait past the client's timeout.
                    new Thread(connection.Receive) { IsBackground = true }.Start();
                }
            });
            acceptThread.IsBackground = true;
            acceptThread.Start();
        }

        /// <summary>
        /// Stops listening; connections already accepted are still answered.
        /// </summary>
        public void Stop()
        {
            m_Listener.Stop();
        }

        /// <summary>
        /// The last port handed out by GetFreePort.
        /// </summary>
        private static int s_LastFreePort;

        /// <summary>
        /// Returns the first port from <paramref name="start"/> on, and after the last one handed
        /// out, that can be bound on this machine. Ports rise, so a port that a stopped server freed
        /// is not handed out again while the ports after it are taken: callers also use the port
        /// after the one they get (the eventing server beside the configuration manager).
        /// </summary>
        public static int GetFreePort(int start = 1024)
        {
            for (int port = Math.Max(start, s_LastFreePort + 1); port <= IPEndPoint.MaxPort; port++)
            {
                var probe = new TcpListener(IPAddress.Any, port);
                try
                {
                    probe.Start();
                    return s_LastFreePort = port;
                }
                catch (SocketException)
                {
                }
                finally
                {
                    probe.Stop();
                }
            }
            throw new InvalidOperationException("No free TCP port from " + start);
        }
    }
}
