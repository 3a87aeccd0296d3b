using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of the error that has occurred while picking up.
    /// </summary>
    public class PickupErrorEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public PickupErrorEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the pickup error event data.
        /// </summary>
        /// <param name="pickupErrorEventData"> Data for a pickup error event.</param>
        internal PickupErrorEventArgs(PickupErrorEventData pickupErrorEventData)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before use.
            PickupErrorEventData = pickupErrorEventData;
        }

        /// <summary>
        /// Returns the data the error has occurred while picking up. Could be otherwise NULL.
        /// </summary>
        public PickupErrorEventData PickupErrorEventData { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing payload prints as an empty string instead of throwing a null reference
            // error.
            if (PickupErrorEventData != null)
            {
                return PickupErrorEventData.ToString();
            }

            return string.Empty;
        }
    }
}
