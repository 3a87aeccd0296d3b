using System;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>
    /// This class implements the WellKnownClientIdEndpointBehavior used by proxies
    /// that require the well known client id to be used.
    /// </summary>
    public class WellKnownClientIdEndpointBehavior : IEndpointBehavior
    {
        /// <summary>
        /// One inspector per behavior instance is reused by every client runtime and dispatcher
        /// this behavior is applied to.
        /// </summary>
        internal WellKnownApplicationMessageInspector Inspector;
        public Version ContractsVersion { get; set; }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            // we don't have to do anything to get the behavior to work
        }



        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // create the inspector only once
            if (Inspector == null)
            {
                // ContractsVersion must be set before the behavior is applied; later changes do
                // not reach an inspector already built.
                if (ContractsVersion == null)
                    Inspector = new WellKnownApplicationMessageInspector();
                else
                    Inspector = new WellKnownApplicationMessageInspector(ContractsVersion);
            }
            // the inspector adds the well known application headers to outgoing messages
            clientRuntime.MessageInspectors.Add(Inspector);
        }



        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            // create the inspector only once
            if (Inspector == null)
            {
                if (ContractsVersion == null)
                    Inspector = new WellKnownApplicationMessageInspector();
                else
                    Inspector = new WellKnownApplicationMessageInspector(ContractsVersion);
            }
            // every dispatcher gets the inspector, also when it was created before
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(Inspector);
        }
        public void Validate(ServiceEndpoint endpoint)
        {
            // we don't have to validate anything
        }
    }
}
