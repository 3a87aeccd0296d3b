/*
 * Lets service code react when a client's input session ends or faults. The endpoint behavior adds
 * a SessionShutdownListener to the dispatch runtime's input session shutdown handlers. The
 * listener then raises ChannelFault or ChannelReceiveDone with the affected duplex channel.
 * Applying the behavior on the client side does nothing.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public class SessionShutdownEndpointBehavior : IEndpointBehavior
    {
        /// <summary>
        /// May be set beforehand so callers can subscribe to its events. Otherwise one is created
        /// when the dispatch behavior is first applied and is reused for further endpoints.
        /// </summary>
        public SessionShutdownListener Listener;

        #region IEndpointBehavior Members
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            //only for client proxies, can ignore this
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            if (Listener == null)
            {
                Logger.DoLog("Creating new SessionShutdownListener", Logger.LogLevel.Debug);
                Listener = new SessionShutdownListener();
            }
            endpointDispatcher.DispatchRuntime.InputSessionShutdownHandlers.Add(Listener);
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
        #endregion
    }

    /// <summary>
    /// Each callback raises its event only when a handler is subscribed; with no subscriber the
    /// notification is dropped.
    /// </summary>
    [Serializable]
    public class SessionShutdownListener : IInputSessionShutdown
    {
        #region delegate declarations
        public delegate void ChannelFaultedEvent(IDuplexContextChannel channel);
        public delegate void DoneReceivingEvent(IDuplexContextChannel channel);
        #endregion

        #region Events
        public event ChannelFaultedEvent ChannelFault;
        public event DoneReceivingEvent ChannelReceiveDone;
        #endregion
        #region IInputSessionShutdown interface implementation
        public void ChannelFaulted(IDuplexContextChannel channel)
        {
            if (ChannelFault != null)
            {
                ChannelFault(channel);
            }
        }

        public void DoneReceiving(IDuplexContextChannel channel)
        {
            if (ChannelReceiveDone != null)
            {
                ChannelReceiveDone(channel);
            }
        }
        #endregion
    }
}
