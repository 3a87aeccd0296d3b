/*
 * Attaches a ClientIdMessageInspector to a client endpoint so that its outgoing requests carry a
 * client id header. An inspector passed to the constructor is used as given. Otherwise
 * ApplyClientBehavior picks one from ClientIdManager by matching the contract namespace, so
 * endpoints of the same service kind share one inspector and one client id. The optimizer
 * inspector must already exist before the behavior is applied. Configuration manager, service
 * locator, factory calendar and per-address inspectors are created on demand.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public class ClientIdEndpointBehavior : IEndpointBehavior
    {
        /// <summary>
        /// Null when the parameterless constructor is used; it is then filled on the first
        /// ApplyClientBehavior.
        /// </summary>
        public ClientIdMessageInspector Inspector;

        public ClientIdEndpointBehavior()
        {}

        public ClientIdEndpointBehavior(ClientIdMessageInspector inspector)
        {
            Inspector = inspector;
        }

        #region IEndpointBehavior

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {}

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The resolved inspector is stored in the field, so applying this same behavior
            // instance to further endpoints reuses it without looking again.
            if (Inspector == null)
            {
                Inspector = GetMessageInspectorInstance(endpoint);
            }

            clientRuntime.MessageInspectors.Add(Inspector);
        }

        /// <summary>
        /// The branches are tested in order. An optimizer namespace wins first, then configuration
        /// manager or service locator, then any namespace containing FactoryCalendar. Every other
        /// endpoint gets an inspector keyed by its address string, so each distinct address has its
        /// own id.
        /// </summary>
        private static ClientIdMessageInspector GetMessageInspectorInstance(ServiceEndpoint endpoint)
        {
            var isOptimizer = endpoint.Contract.Namespace.Contains("http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer");
            var isConfigManagerOrLocatorOrFC = endpoint.Contract.Namespace.Contains("http://www.siplace.com/OIB/2008/05/ConfigurationManager")
                                   || endpoint.Contract.Namespace.Contains("http://www.siplace.com/OIB/2008/05/ServiceLocator");
            var isFC = endpoint.Contract.Namespace.Contains("FactoryCalendar");

            if (isOptimizer)
            {
                // Throws rather than creating one, so
                // ClientIdManager.CreateOptimizerMessageInspector must run before any optimizer
                // endpoint is opened.
                if (ClientIdManager.CurrentOptimizerMessageInspector == null)
                    throw new Exception("You need to call ClientIdManager.CreateOptimizerMessageInspector() before assigning the ClientIdMessageInspector to an endpoint");

                return ClientIdManager.CurrentOptimizerMessageInspector;
            }
            else if (isConfigManagerOrLocatorOrFC)
            {
                if (ClientIdManager.CurrentConfigManagerMessageInspector == null)
                    return ClientIdManager.CreateConfigManagerMessageInspector();

                return ClientIdManager.CurrentConfigManagerMessageInspector;
            }
            else if (isFC)
            {
                if (ClientIdManager.CurrentFCMessageInspector == null)
                    return ClientIdManager.CreateFCMessageInspector();

                return ClientIdManager.CurrentFCMessageInspector;
            }
            else
            {
                return ClientIdManager.GetOrCreateSPIMessageInspector(endpoint.Address.ToString());
            }
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {}

        public void Validate(ServiceEndpoint endpoint)
        {}

        #endregion IEndpointBehavior
    }
}
