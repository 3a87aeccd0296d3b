namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    using System;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Base class containing the basic logic needed to insert a runtime operator
    /// select and crossbind it to any number of operations contained within it.
    /// Overrides the default operation select which normally relies upon the 
    /// Addressing Action header.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public abstract class ServiceDispatcher : Attribute, IServiceBehavior, IDispatchOperationSelector, IDispatchMessageInspector
    {
        #region IServiceBehavior Members
        /// <summary>
        /// Provides the ability to pass custom data to binding elements.
        /// </summary>
        /// <param name="serviceDescription">The service description.</param>
        /// <param name="serviceHostBase">The service host that is currently being constructed.</param>
        /// <param name="endpoints"></param>
        /// <param name="bindingParameters"></param>
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
            // nothing to do
        }

        /// <summary>
        /// The same attribute instance serves as both operation selector and message inspector on
        /// every endpoint, so derived classes must tolerate concurrent calls.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                // A direct cast, unlike OIBErrorHandlerBehavior: a dispatcher that is not a
                // ChannelDispatcher throws here and stops the host from opening.
                ChannelDispatcher channelDispatcher = (ChannelDispatcher)channelDispatcherBase;
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                {
                    // Replaces the selector based on the Action header for every endpoint, so
                    // SelectOperation must route all messages, including those whose action would
                    // match an operation.
                    endpointDispatcher.DispatchRuntime.OperationSelector = this;
                    endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
        #endregion

        #region IDispatchMessageInspector Members

        /// <summary>
        /// Additional custom logic to be executed after an inbound message is received 
        /// and before it is dispatched to the operation.
        /// </summary>
        /// <param name="request">The request message.</param>
        /// <param name="channel">The incoming channel.</param>
        /// <param name="instanceContext">The current service instance.</param>
        /// <returns>
        /// The object used to correlate state. This object is passed back in the System.ServiceModel.Dispatcher.IDispatchMessageInspector.BeforeSendReply(System.ServiceModel.Channels.Message@,System.Object) method.
        /// </returns>
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            return null;
        }

        /// <summary>
        /// Additional custom logic to be executed after an operation returns and before 
        /// the reply message is sent.
        /// </summary>
        /// <param name="reply">The reply message. This value is null if the operation is one way.</param>
        /// <param name="correlationState">The correlation object returned from the System.ServiceModel.Dispatcher.IDispatchMessageInspector.AfterReceiveRequest(System.ServiceModel.Channels.Message@,System.ServiceModel.IClientChannel,System.ServiceModel.InstanceContext) method.</param>
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            // nothing to do
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Called when an inbound message has been received.
        /// </summary>
        /// <param name="message">The inbound message.</param>
        /// <returns>The name of the method that will process the message.</returns>
        public abstract string SelectOperation(ref Message message);
        #endregion
    }
}
