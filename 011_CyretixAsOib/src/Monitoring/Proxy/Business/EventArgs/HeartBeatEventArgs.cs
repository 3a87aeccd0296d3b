using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Class providing data belonging to a heartbeat event 
    /// </summary>
    public class HeartBeatEventArgs
    {
        #region Properties
        /// <summary>
        /// Contains business data for a Heartbeat event
        /// </summary>
        public HeartBeatEventData HeartBeatEventData { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor will create a class object containing none initialized data
        /// </summary>
        public HeartBeatEventArgs()
        {
        }

        /// <summary>
        /// Only the proxy builds filled instances. The public default constructor leaves
        /// HeartBeatEventData null, so handlers must allow for a null value there.
        /// </summary>
        internal HeartBeatEventArgs(HeartBeatEventData heartBeatEventData)
        {
            HeartBeatEventData = heartBeatEventData;
        }
        #endregion
    }
}
