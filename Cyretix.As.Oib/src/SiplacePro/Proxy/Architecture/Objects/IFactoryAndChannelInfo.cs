using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Holds one WCF channel factory and its channel, so a dropped channel can be rebuilt from the
    /// same factory.
    /// </summary>
    interface IFactoryAndChannelInfo
    {
        /// <summary>
        /// A ChannelFactory for one of the wcf services of SIPLACE Platform
        /// </summary>
        ChannelFactory ChannelFactory { get; }

        /// <summary>
        /// The channel to one of the wcf services of SIPLACE Platform
        /// </summary>
        IClientChannel Channel { get; }

        /// <summary>
        /// Checks if a channel exists. If not, it will create one.
        /// </summary>
        /// <param name="epa">Uri for the channel</param>
        /// <param name="recreatedChannel">Is true if a new Channel has been created.</param>
        /// <returns>An existing or newly created channel for a wcf server</returns>
        IClientChannel GetOrCreateChannel(EndpointAddress epa, out bool recreatedChannel);

        /// <summary>
        /// Aborts the wcf channel
        /// </summary>
        void AbortChannel();

        /// <summary>
        /// The argument is an idle limit in minutes; a channel used more recently than that is
        /// meant to be left alone.
        /// </summary>
        void PingChannelIfNecessary(uint maxMinutesSinceLastUsed);
    }
}
