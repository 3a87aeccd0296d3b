/*
 * Implements the line control server contract with a ping that always answers true, so callers can
 * check the host responds.
 */
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.LineControlInterceptor
{
    public class LineControlInterceptorWcfService : ILineControlServer
    {
        /// <summary>
        /// Default ping.
        /// </summary>
        /// <returns></returns>
        public bool Ping()
        {
            return true;
        }
    }
}
