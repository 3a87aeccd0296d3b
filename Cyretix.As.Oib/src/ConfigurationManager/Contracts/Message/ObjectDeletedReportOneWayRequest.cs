using System.ServiceModel;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Message
{
    /// <summary>
    /// Class used for the IConfigurationManagerEvent operation input message
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
    public class ObjectDeletedReportOneWayRequest : ObjectDeletedReportRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectDeletedReportOneWayRequest"/> class.
        /// </summary>
        public ObjectDeletedReportOneWayRequest()
        {
        }
    }
}
