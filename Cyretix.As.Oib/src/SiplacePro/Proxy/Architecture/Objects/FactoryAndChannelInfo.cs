/*
 * Holds one WCF ChannelFactory<T> and at most one client channel created from it, and hands that
 * channel out after creating it on first use or replacing it once it is no longer usable.
 * GetOrCreateChannel sets _lastUsed each time it returns a channel. PingChannelIfNecessary reads
 * that time to send a ChannelPing only when the channel has been idle too long, then resets it.
 * The ChannelFactory and Channel properties return null instead of an object the helper reports as
 * unusable.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects{

	internal class FactoryAndChannelInfo<T> : IFactoryAndChannelInfo
	{
		private readonly ChannelFactory<T> _factory;
		/// <summary>
		/// Null until the first GetOrCreateChannel call; after that it is aborted and replaced only
		/// when it becomes unusable.
		/// </summary>
		private IClientChannel _channel;
		private DateTime _lastUsed;
		/// <summary>
		/// Used here only in log messages; GetOrCreateChannel takes its own address argument.
		/// </summary>
		private readonly EndpointAddress _epa;

		#region Constructors
		internal FactoryAndChannelInfo(ChannelFactory<T> channelFactory, EndpointAddress epa)
		{
		    this._factory = channelFactory;
		    this._epa = epa;
		}
		#endregion

        /// <summary>
        /// Call ChannelPing() on the channel if it supports IChannelPing and was not used
        /// for longer than the given number of minutes.
        /// </summary>
        public void PingChannelIfNecessary(uint maxMinutesSinceLastUsed)
        {
            try
            {
                if (EndpointHelper.IsChannelInUsableState(this._factory) && EndpointHelper.IsChannelInUsableState(this._channel))
                {
                    var client = this._channel as IChannelPing;
                    if (client != null)
                    {
                        // Example: with maxMinutesSinceLastUsed 5 and a last use at 10:00, a call
                        // at 10:06 sees 6 minutes, which is more than 5, so it pings.
                        if ((DateTime.Now - this._lastUsed) > TimeSpan.FromMinutes(maxMinutesSinceLastUsed))
                        {
                            Logger.DoLog("Calling ChannelPing() on '{0}' for '{2}' since it was last used at {1}.", this._epa, this._lastUsed, this._factory.Endpoint.Contract.Name);

                            client.ChannelPing();
                            // Resetting the time keeps calls inside the same window from pinging
                            // again.
                            this._lastUsed = DateTime.Now;
                        }
                    }
                }
            }
            catch (ActionNotSupportedException e)
            {
                // The adapter lacks the ping operation, so the error is only logged. This catch
                // must stay ahead of the general one.
                Logger.DoLog("Got ActionNotSupportedException when calling ChannelPing() on '{0}' for '{2}', seems to be older adapter.: {1}", this._epa, e, this._factory.Endpoint.Contract.Name);
            }
            catch (Exception e)
            {
                // Every other failure is logged as a warning and swallowed, so a failed ping never
                // reaches the caller.
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception when calling ChannelPing() on '{0}' for '{2}': {1}", this._epa, e, this._factory.Endpoint.Contract.Name);
            }
        }

		public ChannelFactory ChannelFactory
		{
			get
			{
				if (!EndpointHelper.IsChannelInUsableState(this._factory))
				{
					return null;
				}

				return this._factory;
			}
		}

		public IClientChannel Channel
		{
			get
			{
				if (!EndpointHelper.IsChannelInUsableState(this._channel))
				{
					return null;
				}

				return this._channel;
			}
		}

        /// <summary>
        /// Returns a new or existing channel based on the parameters.
        ///
        /// epa == null   : create a new channel with default config and no endpoint specified.
        /// epa != null   : create a new channel using the epa specified.
        ///
        /// Note: an existing channel that is still usable is returned without being recreated.
        /// </summary>
		public IClientChannel GetOrCreateChannel(EndpointAddress epa, out bool recreatedChannel)
		{
			// Set to true only on the abort-and-replace path; creating the channel for the first
			// time leaves it false.
			recreatedChannel = false;

			// in this case you cannot create a new channel
			if (!EndpointHelper.IsChannelInUsableState(this._factory))
			{
				return null;
			}

			if (this._channel != null)
			{
				// Captured before the abort so the log shows the state that caused the
				// replacement.
				var ccs = this._channel.State;

				if (!EndpointHelper.IsChannelInUsableState(this._channel))
				{
					Logger.DoLog(Logger.LogLevel.Info,
						"SessionManager.GetChannel(): aborting channel '{0}' since it was {1}. Factory: {2}",
						typeof(T).Name, ccs, EndpointHelper.GetChannelFactoryInfo(this._factory));

					// Aborting before the field is overwritten tears down the old channel instead
					// of dropping the reference.
					this.AbortChannel();
					if (epa != null)
						this._channel = (IClientChannel)this._factory.CreateChannel(epa);
					else
						this._channel = (IClientChannel)this._factory.CreateChannel();

					recreatedChannel = true;

					Logger.DoLog(Logger.LogLevel.Info,
						"SessionManager.GetChannel(): Recreating channel '{0}' since it was {1}. We aborted the channel. Factory: {2}",
						typeof(T).Name, ccs, EndpointHelper.GetChannelFactoryInfo(this._factory));
				}
			}
			else
			{
                if (epa != null)
                    this._channel = (IClientChannel)this._factory.CreateChannel(epa);
                else
                    this._channel = (IClientChannel)this._factory.CreateChannel();
			}

			// Set on every hand-out, including reuse of a live channel, which pushes back the next
			// ping.
			this._lastUsed = DateTime.Now;

			return this._channel;
		}

		public void AbortChannel()
		{
			if (this._channel != null)
			{
				this._channel?.Abort();
			}
		}
	}
}
