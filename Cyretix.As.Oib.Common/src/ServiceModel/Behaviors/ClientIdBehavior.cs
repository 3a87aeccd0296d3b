using System;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Configuration;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>
    /// Defines a custom endpoint behavior class for SPiPatpout WCF clients.
    /// </summary>
    public class ClientIdEndpointBehavior : IEndpointBehavior
    {
        #region Data Members
        /// <summary>
        /// The message inspector instance to use.
        /// </summary>
        public ClientIdMessageInspector Inspector;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public ClientIdEndpointBehavior()
        { }

        /// <summary>
        /// Constructor accepting explicit specification of a message inspector.
        /// </summary>
        /// <param name="inspector">The message inspector to assign to this behavior.</param>
        public ClientIdEndpointBehavior(ClientIdMessageInspector inspector)
        {
            Inspector = inspector;
        }
        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="bindingParameters"></param>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {}
        /// <summary>
        /// Apply client behavior.
        /// </summary>
        /// <param name="endpoint">The endpoint proxy applying this behavior.</param>
        /// <param name="clientRuntime">The runtime proxy affected by this behavior.</param>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The first ApplyClientBehavior call caches the chosen inspector on this behavior, and
            // every later endpoint that uses the same instance gets that inspector.
            if (Inspector == null)
            {
                Inspector = GetMessageInspectorInstance(endpoint);
            }

            clientRuntime.MessageInspectors.Add(Inspector);
        }

        private static ClientIdMessageInspector GetMessageInspectorInstance(ServiceEndpoint endpoint)
        {
            // The contract namespace is matched by substring. The Optimizer test comes first, so
            // it wins over the other kinds.
            bool isOptimizer = endpoint.Contract.Namespace.Contains("http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer");
            bool isConfigManager = endpoint.Contract.Namespace.Contains("http://www.siplace.com/OIB/2008/05/ConfigurationManager")
                || endpoint.Contract.Namespace.Contains("http://www.siplace.com/OIB/2008/05/ServiceLocator");
            bool isFC = endpoint.Contract.Namespace.Contains("FactoryCalendar");
            if (isOptimizer)
            {
                if (ClientIdManager.CurrentOptimizerMessageInspector == null)
                {
                    // The optimizer inspector is never created on demand. It must be created
                    // explicitly beforehand, or applying the behavior throws.
                    throw new Exception("You need to call ClientIdManager.CreateOptimizerMessageInspector() before assigning the ClientIdMessageInspector to an endpoint");
                }
                return ClientIdManager.CurrentOptimizerMessageInspector;
            }
            else
            {
                if (isConfigManager)
                {
                    if (ClientIdManager.CurrentConfigManagerMessageInspector == null)
                    {
                        return ClientIdManager.CreateConfigManagerMessageInspector();
                    }
                    else
                    {
                        return ClientIdManager.CurrentConfigManagerMessageInspector;
                    }
                }
                else
                {
                    if (isFC)
                    {
                        if (ClientIdManager.CurrentFCMessageInspector == null)
                        {
                            return ClientIdManager.CreateFCMessageInspector();
                        }
                        else
                        {
                            return ClientIdManager.CurrentFCMessageInspector;
                        }
                    }
                    else
                    {
                        // Any other contract gets one inspector per endpoint address, and
                        // addresses are compared case-insensitively.
                        return ClientIdManager.GetOrCreateSPIMessageInspector(endpoint.Address.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Not currently implemented.
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="endpointDispatcher"></param>
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {}

        /// <summary>
        /// Not currently implemented
        /// </summary>
        /// <param name="endpoint"></param>
        public void Validate(ServiceEndpoint endpoint)
        {}
    }

    /// <summary>
    /// Provides a configuration extension element for ClientId behaviors.
    /// </summary>
    public class ClientIdBehaviorExtensionElement : BehaviorExtensionElement
    {
        /// <summary>
        /// The type of behavior this configuration element produces.
        /// </summary>
        public override Type BehaviorType
        {
            get { return typeof(ClientIdEndpointBehavior); }
        }

        /// <summary>
        /// Create a ClientIdEndpointBehavior instance.
        /// </summary>
        /// <returns>A ClientIdEndpointBehavior instance.</returns>
        protected override object CreateBehavior()
        {
            return new ClientIdEndpointBehavior();
        }
    }
}
