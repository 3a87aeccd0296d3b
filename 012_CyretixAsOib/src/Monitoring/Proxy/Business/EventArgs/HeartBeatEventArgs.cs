/*
 * Wraps a HeartBeatEventData payload for handlers of heartbeat notifications; because the setter
 * is private, only the internal constructor sets the payload.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class HeartBeatEventArgs
    {
        /// <summary>
        /// Leaves HeartBeatEventData null, so ToString returns an empty string for an instance
        /// created this way.
        /// </summary>
        public HeartBeatEventArgs()
        {
        }

        internal HeartBeatEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.HeartBeatEventData heartBeatEventData)
        {
            this.HeartBeatEventData = heartBeatEventData;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.HeartBeatEventData HeartBeatEventData { get; private set; }

        #region object
        public override string ToString()
        {
            if (HeartBeatEventData != null)
            {
                return this.HeartBeatEventData.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
