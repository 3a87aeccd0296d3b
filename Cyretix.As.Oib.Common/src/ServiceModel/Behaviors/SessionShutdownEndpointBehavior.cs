namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Registers a SessionShutdownListener on each dispatched endpoint so owners can react when a
    /// client's input session ends or faults.
    /// </summary>
    public class SessionShutdownEndpointBehavior : IEndpointBehavior
    {
        /// <summary>
        /// A reference to the SessionShutdownListener which actually receive the shutdown message
        /// </summary>
        public SessionShutdownListener Listener;

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            // no extra parameters to add
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // doesn't have to be implemented
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            // A listener set before the host opens is kept, so subscribers attached in advance are
            // the ones notified; otherwise one is created and shared by all endpoints.
            if (this.Listener == null)
            {
                Logger.DoLog("Creating new SessionShutdownListener", Logger.LogLevel.Debug);
                this.Listener = new SessionShutdownListener();
            }
            endpointDispatcher.DispatchRuntime.InputSessionShutdownHandlers.Add(Listener);
        }

        public void Validate(ServiceEndpoint endpoint)
        {
            // we don't have to validate
        }
    }

    [Serializable]
    public class SessionShutdownListener : IInputSessionShutdown
    {
        #region Public delegates
        public delegate void ChannelFaultedEvent(IDuplexContextChannel channel);
        public delegate void DoneReceivingEvent(IDuplexContextChannel channel);
        #endregion

        /// <summary>
        /// Raised when a channel of a registered endpoint faults.
        /// </summary>
        public event ChannelFaultedEvent ChannelFault;
        /// <summary>
        /// Raised when the client has closed its output side of the session and no more messages
        /// will arrive.
        /// </summary>
        public event DoneReceivingEvent ChannelReceiveDone;

        public void ChannelFaulted(IDuplexContextChannel channel)
        {
            // if we have someone subscribed to this event then call it.
            if (this.ChannelFault != null)
                this.ChannelFault(channel);
        }

        public void DoneReceiving(IDuplexContextChannel channel)
        {
            // if we have someone subscribed to this event then call it.
            if (this.ChannelReceiveDone != null)
                this.ChannelReceiveDone(channel);
        }
    }
}
