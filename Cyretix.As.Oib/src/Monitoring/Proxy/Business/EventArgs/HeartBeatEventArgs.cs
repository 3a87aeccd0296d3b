using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data about the monitoring heart beat.
    /// </summary>
    public class HeartBeatEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public HeartBeatEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the heartbeat event data.
        /// </summary>
        /// <param name="heartBeatEventData"> Data for a heartbeat event.</param>
        internal HeartBeatEventArgs(HeartBeatEventData heartBeatEventData)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before use.
            HeartBeatEventData = heartBeatEventData;
        }

        /// <summary>
        /// Returns beat. Could be otherwise NULL.
        /// </summary>
        public HeartBeatEventData HeartBeatEventData { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // With no heartbeat data the result is an empty string rather than an exception.
            if (HeartBeatEventData != null)
            {
                return HeartBeatEventData.ToString();
            }

            return string.Empty;
        }
    }
}
