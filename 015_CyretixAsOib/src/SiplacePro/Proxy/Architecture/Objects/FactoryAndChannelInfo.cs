/*
 * Holds one WCF channel factory for contract T and the single client channel made from it, so
 * callers can reuse that channel and replace it once it is no longer usable. GetOrCreateChannel
 * hands out the channel and stamps _lastUsed. PingChannelIfNecessary reads that stamp and sends
 * ChannelPing over a channel that has been idle longer than a given number of minutes.
 * AbortChannel tears the current channel down.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;

    internal class FactoryAndChannelInfo<T> : IFactoryAndChannelInfo
    {
        /// <summary>
        /// Pings only when the factory and the channel are both usable, the channel implements
        /// IChannelPing, and the idle time is strictly greater than the limit. For example, with a
        /// limit of 5, a channel last used six minutes ago is pinged, while one used exactly five
        /// minutes ago is not.
        /// </summary>
        public void PingChannelIfNecessary(uint maxMinutesSinceLastUsed)
        {
            try
            {
                if (_factory.IsChannelInUsableState() && _channel.IsChannelInUsableState())
                {
                    var chPing = _channel as IChannelPing;
                    if (chPing != null && DateTime.Now - _lastUsed > TimeSpan.FromMinutes(maxMinutesSinceLastUsed))
                    {
                        Logger.DoLog("Calling ChannelPing() on '{0}' for '{2}' since it was last used at {1}.", _epa, _lastUsed, _factory.Endpoint.Contract.Name);
                        chPing.ChannelPing();
                        // Resets the idle clock so the next ping waits another full interval.
                        _lastUsed = DateTime.Now;
                    }
                }
            }
            catch (ActionNotSupportedException e)
            {
                // Action does not exist so the adapter is too old and does not have the ChannelPing() method.
                Logger.DoLog("Got ActionNotSupportedException when calling ChannelPing() on '{0}' for '{2}', seems to be older adapter.: {1}", _epa, e, _factory.Endpoint.Contract.Name);
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so a failed ping never propagates to the
                // caller. An adapter without the ping action is logged at the default level; any
                // other error is logged as a warning.
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception when calling ChannelPing() on '{0}' for '{2}': {1}", _epa, e, _factory.Endpoint.Contract.Name);
            }
        }

        public ChannelFactory ChannelFactory
        {
            // Yields null rather than a factory that is no longer usable, so callers test for null
            // instead of checking state.
            get { return _factory.IsChannelInUsableState() ? _factory : null; }
        }

        public IClientChannel Channel
        {
            get { return _channel.IsChannelInUsableState() ? _channel : null; }
        }


        /// <summary>
        /// Returns null when the factory is unusable. An existing usable channel is returned as is.
        /// An unusable one is aborted and replaced. When there is no channel yet, a first one is
        /// created. A non-null epa sends the new channel to that address; otherwise the factory's
        /// configured endpoint is used.
        /// </summary>
        public IClientChannel GetOrCreateChannel(EndpointAddress epa, out bool recreatedChannel)
        {
            recreatedChannel = false;
            if (!_factory.IsChannelInUsableState())
            {
                // Factory not usable. Don't even bother to create channel.
                return null;
            }

            if (_channel != null)
            {
                var prevState = _channel.State;
                if (!_channel.IsChannelInUsableState())
                {
                    // The state is captured before AbortChannel so that both log lines report why
                    // the channel was replaced, not its post-abort state.
                    Logger.DoLog(Logger.LogLevel.Info, "SessionManager.GetChannel(): aborting channel '{0}' since it was {1}. Factory: {2}", typeof(T).Name, prevState, _factory.GetChannelFactoryInfo());
                    AbortChannel();
                    if (epa != null)
                        _channel = (IClientChannel)_factory.CreateChannel(epa);
                    else
                        _channel = (IClientChannel)_factory.CreateChannel();
                    // Set only when a broken channel was replaced; creating the first channel
                    // leaves it false.
                    recreatedChannel = true;
                    Logger.DoLog(Logger.LogLevel.Info, "SessionManager.GetChannel(): Recreating channel '{0}' since it was {1}. We aborted the channel. Factory: {2}", typeof(T).Name, prevState,
                        _factory.GetChannelFactoryInfo());
                }
            }
            else
            {
                if (epa != null)
                    _channel = (IClientChannel)_factory.CreateChannel(epa);
                else
                    _channel = (IClientChannel)_factory.CreateChannel();
            }
            // Every successful hand-out counts as use and postpones the next ping.
            _lastUsed = DateTime.Now;
            return _channel;
        }

        /// <summary>
        /// Aborts but keeps the reference, so GetOrCreateChannel later sees an unusable channel and
        /// recreates it.
        /// </summary>
        public void AbortChannel()
        {
            if (_channel != null)
            {
                _channel?.Abort();
            }
        }

        #region Privates

        /// <summary>
        /// No channel is created here; the first one comes from GetOrCreateChannel.
        /// </summary>
        internal FactoryAndChannelInfo(ChannelFactory<T> channelFactory, EndpointAddress epa)
        {
            _factory = channelFactory;
            _epa = epa;
        }

        private readonly ChannelFactory<T> _factory;
        private IClientChannel _channel;
        private DateTime _lastUsed;
        /// <summary>
        /// Used only to name the endpoint in ping log messages; channel creation uses the epa
        /// argument instead.
        /// </summary>
        private readonly EndpointAddress _epa;

        #endregion
    }
}
