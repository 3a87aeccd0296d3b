/*
 * Attaches one shared message inspector to every message path of an endpoint: outgoing calls and
 * incoming callbacks on the client, and incoming calls and outgoing callbacks on the service. The
 * inspector is created on the first Apply call, using ContractsVersion if it has been set. After
 * that it is reused for every endpoint this behavior instance is applied to. The Contains checks
 * keep the inspector from being registered twice when the behavior is applied more than once.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
public class WellKnownClientIdEndpointBehavior : IEndpointBehavior
{
    /// <summary>
    /// Code in the same assembly can preset this field, in which case ContractsVersion is never
    /// used.
    /// </summary>
    internal WellKnownApplicationMessageInspector Inspector;
    public Version ContractsVersion { get; set; }
    /// <summary>
    /// Empty because the interface requires these members and this behavior adds no binding
    /// parameters or validation.
    /// </summary>
    public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
    {
    }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
        if (Inspector == null)
        {
            // ContractsVersion has to be set before the first Apply call, because later changes do
            // not reach an inspector that already exists.
            Inspector = ContractsVersion == null
                ? new WellKnownApplicationMessageInspector()
                : new WellKnownApplicationMessageInspector(ContractsVersion);
        }
        //Client Side Message Inspector
        if (!clientRuntime.MessageInspectors.Contains(Inspector))
        {
            clientRuntime.MessageInspectors.Add(Inspector);
        }

        // Also covers messages arriving on the duplex callback channel.
        if (!clientRuntime.CallbackDispatchRuntime.MessageInspectors.Contains(Inspector))
        {
            clientRuntime.CallbackDispatchRuntime.MessageInspectors.Add(Inspector);
        }
    }

    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
    {
        if (Inspector == null)
        {
            Inspector = ContractsVersion == null
                ? new WellKnownApplicationMessageInspector()
                : new WellKnownApplicationMessageInspector(ContractsVersion);
        }
        //Server Side Message Inspector
        if (!endpointDispatcher.DispatchRuntime.MessageInspectors.Contains(Inspector))
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(Inspector);
        }

        // Also inspects messages the service sends back to a duplex client.
        if (!endpointDispatcher.DispatchRuntime.CallbackClientRuntime.MessageInspectors.Contains(Inspector))
        {
            endpointDispatcher.DispatchRuntime.CallbackClientRuntime.MessageInspectors.Add(Inspector);
        }
    }

    public void Validate(ServiceEndpoint endpoint)
    {
    }
}
}
