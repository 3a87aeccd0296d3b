namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities
{
    /// <summary>
    /// One request of the mock SDK's TCP transport: a method name and its arguments, sent as one
    /// JSON text per connection.
    /// </summary>
    public class TcpPacketRequest
    {
        /// <summary>
        /// Name of the method the server is asked to run, e.g. "GetAllObjects".
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// Arguments in call order. After the trip through JSON, text and numbers come back as
        /// their plain values, dates as DateTime and objects as JSON objects.
        /// </summary>
        public object[] Arguments { get; set; }
    }
}
