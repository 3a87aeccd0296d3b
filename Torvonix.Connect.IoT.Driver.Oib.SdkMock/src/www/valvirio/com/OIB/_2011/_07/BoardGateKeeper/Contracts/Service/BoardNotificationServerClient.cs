using System.ServiceModel;
using System.ServiceModel.Channels;

namespace www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service
{
    /// <summary>
    /// Client of the board gate keeper's server interface, over the binding and address given.
    /// </summary>
    public class BoardNotificationServerClient : ClientBase<IBoardNotificationServer>, IBoardNotificationServer
    {
        public BoardNotificationServerClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public LineConfigurationRequestResult BgkLineConfigurationsRequest(LineConfigurationRequestData data)
        {
            return Channel.BgkLineConfigurationsRequest(data);
        }
    }
}
