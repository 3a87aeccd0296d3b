/*
 * Implements the WCF IEndpointBehavior interface with every method body empty, so adding it to an
 * endpoint changes no binding parameters, client runtime or dispatcher, and validation never
 * fails.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public class WellKnownClientIdEndpointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

    }
}
