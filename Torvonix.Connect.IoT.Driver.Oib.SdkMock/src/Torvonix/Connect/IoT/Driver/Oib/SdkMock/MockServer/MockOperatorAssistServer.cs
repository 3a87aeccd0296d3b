/*
 * Answers line-status requests with the JSON of entries the caller puts in LineControlStatus, over
 * the TCP server the base class starts. Any method other than the two handled throws
 * NotImplementedException.
 */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using System;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer
{
    public class MockOperatorAssistServer : MockOibServer
    {
        public Dictionary<string, LineControlLineStatus> LineControlStatus { get; set; } = new Dictionary<string, LineControlLineStatus>();

        public MockOperatorAssistServer(string address, int port) : base(address, port) { }
        public MockOperatorAssistServer(int port) : this("127.0.0.1", port) { } //use local address and given port
        public MockOperatorAssistServer() : this("127.0.0.1", 0) { } //use local address and free port

        public override string HandleRequest(TcpPacketRequest req)
        {
            switch (req.Method)
            {
                case "GetLineStatus":
                    // The key is the first argument's text; an unknown line throws
                    // KeyNotFoundException.
                    string line = req.Arguments[0].ToString();
                    return SerializeObject(LineControlStatus[line]);
                case "GetLineStatusForStation":
                    // The dynamic argument's StationFullPath is the key, so station entries share
                    // the table with line entries.
                    dynamic parameter = req.Arguments[0];
                    line = parameter["StationFullPath"].ToString();
                    return SerializeObject(LineControlStatus[line]);
                default:
                    throw new NotImplementedException("MockLineControlServer/HandleRequest/" + req.Method);
            }
        }

        public ServiceDescription GetServiceDescription()
        {
            // The GUID changes per call, so two descriptions never share a URI, though both use
            // this server's address and port.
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
