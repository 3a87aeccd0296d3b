/*
 * Abstract attribute placed on a service class to take over operation selection. When WCF applies
 * service behaviors, the same instance becomes the operation selector and a message inspector on
 * every endpoint of every channel dispatcher. Subclasses decide in SelectOperation which operation
 * handles each incoming message, while the inspector hooks here do nothing.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    [AttributeUsage(AttributeTargets.Class)]
    public abstract class ServiceDispatcher : Attribute, IServiceBehavior, IDispatchOperationSelector, IDispatchMessageInspector
    {
        /// <summary>
        /// Returns the name of the operation that should handle the message; the message is passed
        /// by reference, so an implementation may replace it after reading it.
        /// </summary>
        public abstract string SelectOperation(ref Message message);

        #region IServiceBehavior Members
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher cd in serviceHostBase.ChannelDispatchers)
            {
                foreach (EndpointDispatcher ep in cd.Endpoints)
                {
                    // One attribute instance serves all endpoints, so any state a subclass keeps
                    // is shared across every endpoint and call.
                    ep.DispatchRuntime.OperationSelector = this;
                    ep.DispatchRuntime.MessageInspectors.Add(this);
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
        #endregion

        #region IDispatchMessageInspector Members
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {

        }
        #endregion
    }
}
