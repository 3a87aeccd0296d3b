#region Using Directives

using System;
using System.Linq;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

#endregion Using Directives

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>Custom endpoint behavior to attach and manage the ClientId in the HTTP Headers.  This can either be used
    /// with the ClientIdMessageInspector class or once the instantiaion/assignment mechanism is fully understood and working
    /// it can be used directly.  This class has the ability to read settings from a configuration file.</summary>
    /// <example>&lt;endpointBehaviors&gt;
    ///           &lt;behavior name=&quot;ClientIdEndpointBehaviorConfig&quot;&gt;
    ///             &lt;ClientIdBehaviorConfig/&gt;
    ///           &lt;/behavior&gt;
    ///         &lt;/endpointBehaviors&gt;</example>
    public class ClientIdEndpointBehavior : IEndpointBehavior
    {
        #region Properties (1)

        /// <summary>The inspector</summary>
        public ClientIdMessageInspector Inspector;

        #endregion Properties

        #region Constructor (2)

        /// <summary>Default Constructor required for instantiation via config</summary>
        public ClientIdEndpointBehavior() { }

        /// <summary>Constructor to instantiate inspector</summary>
        /// <param name="inspector">The inspector component that has inspection logic</param>
        public ClientIdEndpointBehavior(ClientIdMessageInspector inspector)
        {
            Inspector = inspector;
        }

        #endregion Constructor

        #region Interface IEndpointBehavior (4)

        /// <summary>Interface implementation</summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>Interface implementation</summary>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Created via config, the behavior has no inspector yet; it picks one from the
            // endpoint contract and keeps it for later clients.
            if (Inspector == null)
            {
                Inspector = GetMessageInspectorInstance(endpoint);
            }

            clientRuntime.MessageInspectors.Add(Inspector);
        }

        private static ClientIdMessageInspector GetMessageInspectorInstance(ServiceEndpoint endpoint)
        {
            // Matching is by substring of the contract namespace, and the checks run in order, so
            // a namespace matching several cases takes the first branch.
            bool bIsOptimizer = endpoint.Contract.Namespace.Contains("http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer");
            bool bIsConfigManager = endpoint.Contract.Namespace.Contains("http://www.siplace.com/OIB/2008/05/ConfigurationManager") ||
                endpoint.Contract.Namespace.Contains("http://www.siplace.com/OIB/2008/05/ServiceLocator");

            bool bIsFC = endpoint.Contract.Namespace.Contains("FactoryCalendar");

            if (bIsOptimizer)
            {
                if (ClientIdManager.CurrentOptimizerMessageInspector == null)
                {
                    // Unlike the other services, the optimizer inspector must be created in
                    // advance; it is never created here.
                    throw new Exception("You need to call ClientIdManager.CreateOptimizerMessageInspector() before assigning the ClientIdMessageInspector to an endpoint");
                }
                return ClientIdManager.CurrentOptimizerMessageInspector;
            }
            else if (bIsConfigManager)
            {
                if (ClientIdManager.CurrentConfigManagerMessageInspector == null)
                {
                    return ClientIdManager.CreateConfigManagerMessageInspector();
                }
                return ClientIdManager.CurrentConfigManagerMessageInspector;
            }
            else if (bIsFC)
            {
                if (ClientIdManager.CurrentFCMessageInspector == null)
                {
                    return ClientIdManager.CreateFCMessageInspector();
                }
                return ClientIdManager.CurrentFCMessageInspector;
            }
            else
            {
                // Every other service gets an inspector per address, with case ignored, so
                // endpoints with the same address share one client id.
                return ClientIdManager.GetOrCreateSPIMessageInspector(endpoint.Address.ToString());
            }
        }

        /// <summary>Interface implementation</summary>
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        /// <summary>Interface implementation</summary>
        public void Validate(ServiceEndpoint endpoint)
        {
        }
        #endregion Interface IEndpointBehavior
    }

    /// <summary>Custom element for configuration file.  This was created purely to facilitate the configuration
    /// of ProxyBuilders to apply the ClientIdInspector to their proxies</summary>
    /// <example>&lt;endpointBehaviors&gt;
    ///   &lt;behavior name=&quot;ClientIdEndpointBehaviorConfig&quot;&gt;
    ///     &lt;ClientIdBehaviorConfig/&gt;
    ///   &lt;/behavior&gt;
    /// &lt;/endpointBehaviors&gt;</example>
    public class ClientIdBehaviorExtensionElement : BehaviorExtensionElement
    {
        /// <summary>Override so that you can create a custom behavior</summary>
        public override Type BehaviorType
        {
            get { return typeof(ClientIdEndpointBehavior); }
        }

        /// <summary>Creat a behavior</summary>
        protected override object CreateBehavior()
        {
            return new ClientIdEndpointBehavior();
        }
    }
}
