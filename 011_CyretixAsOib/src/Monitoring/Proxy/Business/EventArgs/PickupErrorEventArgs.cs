using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs 
{
    /// <summary>
    /// PickupError event arguments class
    /// </summary>
    public class PickupErrorEventArgs
    {
        #region constructor
        /// <summary>
        /// Creates the PickupErrorEventArgs class
        /// </summary>
        public PickupErrorEventArgs()
        {
        }
        /// <summary>
        /// Only this constructor sets PickupErrorEventData. The public constructor leaves it null,
        /// and the private setter keeps it read-only outside the class.
        /// </summary>
        internal PickupErrorEventArgs(PickupErrorEventData pickupErrorEventData)
        {
            PickupErrorEventData = pickupErrorEventData;
        }

        /// <summary>
        /// Pickup Error data
        /// </summary>
        public PickupErrorEventData PickupErrorEventData { get; private set; }
        #endregion constructor
    }
}
