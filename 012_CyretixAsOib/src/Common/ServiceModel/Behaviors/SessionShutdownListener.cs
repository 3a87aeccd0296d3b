using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ServiceModel.Dispatcher;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>
    /// A session shutdown listener.
    /// </summary>
    [Serializable]
    public class SessionShutdownListener : IInputSessionShutdown
    {
        /// <summary>
        /// A channel fault delegate.
        /// </summary>
        public delegate void ChannelFaultedEvent(IDuplexContextChannel channel);
        /// <summary>
        /// A done receiving delegate.
        /// </summary>
        public delegate void DoneReceivingEvent(IDuplexContextChannel channel);

        /// <summary>
        /// Occurs when channel faulted.
        /// </summary>
        public event ChannelFaultedEvent ChannelFault;
        /// <summary>
        /// Occurs when channel receiving done.
        /// </summary>
        public event DoneReceivingEvent ChannelReceiveDone;

        /// <summary>
        /// Channels the faulted.
        /// </summary>
        /// <param name='channel'>
        /// Channel. 
        /// </param>
        public void ChannelFaulted(IDuplexContextChannel channel)
        {
            // Checking for null avoids a NullReferenceException when nobody has subscribed, which
            // makes the notification a no-op.
            if (ChannelFault != null)
            {
                ChannelFault(channel);
            }
        }

        /// <summary>
        /// Dones the receiving.
        /// </summary>
        /// <param name='channel'>
        /// Channel. 
        /// </param>
        public void DoneReceiving(IDuplexContextChannel channel)
        {
            // Same guard as in ChannelFaulted. Without subscribers the call is ignored.
            if (ChannelReceiveDone != null)
            {
                ChannelReceiveDone(channel);
            }
        }
    }
}
