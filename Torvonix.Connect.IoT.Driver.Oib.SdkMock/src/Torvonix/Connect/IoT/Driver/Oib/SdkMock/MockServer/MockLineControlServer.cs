/*
 * Answers line-status requests from a table the caller fills: the base class starts a TCP server,
 * turns each JSON packet into a request and sends back the string HandleRequest returns.
 * GetServiceDescription points clients at this server's address and port.
 */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using System;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer
{
    public class MockLineControlServer : MockOibServer
    {
        public Dictionary<string, LineControlLineStatus> LineControlStatus { get; set; } = new Dictionary<string, LineControlLineStatus>();

        public MockLineControlServer(string address, int port) : base(address, port) { }
        public MockLineControlServer(int port) : this("127.0.0.1", port) { } //use local address and given port
        public MockLineControlServer() : this("127.0.0.1", 0) { } //use local address and free port

        public override string HandleRequest(TcpPacketRequest req)
        {
            switch (req.Method)
            {
                case "GetLineStatus":
                    // A line missing from LineControlStatus throws KeyNotFoundException, so fill
                    // the table before the request.
                    string line = req.Arguments[0].ToString();
                    return SerializeObject(LineControlStatus[line]);
                case "GetLineStatusForStation":
                    // Station requests read StationFullPath from the dynamic argument and look it
                    // up in the same table, so store station status under its full path.
                    dynamic parameter = req.Arguments[0];
                    line = parameter["StationFullPath"].ToString();
                    return SerializeObject(LineControlStatus[line]);
                case "ExternalStopOperation":
                    // The reply is the JSON text null.
                    return SerializeObject(null);
                default:
                    throw new NotImplementedException("MockLineControlServer/HandleRequest/" + req.Method);
            }
        }

        public ServiceDescription GetServiceDescription()
        {
            // A new GUID each call, so every description names a different URI on one port.
            var endpoint = $"net.tcp://{Address}:{Port}/MockOibServer/SiplaceProLineControlInstance/{Guid.NewGuid().ToString()}";
            return new ServiceDescription
            {
                ServiceName = "Siplace.Pro.LineControl",
                ServiceVersion = "1.0.0",
                ID = 30001,
                MetadataEndpoints = new List<Uri>
                {
                    new Uri(endpoint)
                }
            };
        }
    }
}
