using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing pickup observation event data.
    /// </summary>
    public class PickupObservationEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public PickupObservationEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the PickupObservationData object.
        /// </summary>
        /// <param name="pickupComposite"> Data for a pickup observation event.</param>
        internal PickupObservationEventArgs(PickupObservationData pickupComposite)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before use.
            PickupObservationData = pickupComposite;
        }

        /// <summary>
        /// Performs pick &amp; place observation. 
        /// </summary>
        public PickupObservationData PickupObservationData { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // With no observation data the result is an empty string rather than an exception.
            if (PickupObservationData != null)
            {
                return PickupObservationData.ToString();
            }

            return string.Empty;
        }
    }
}
