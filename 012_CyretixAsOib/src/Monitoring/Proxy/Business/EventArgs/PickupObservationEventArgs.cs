/*
 * Wraps a PickupObservationData payload for event handlers; only the internal constructor can
 * assign the payload, because its setter is private.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class PickupObservationEventArgs
    {
        public PickupObservationEventArgs()
        {
        }

        internal PickupObservationEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.PickupObservationData pickupComposite)
        {
            this.PickupObservationData = pickupComposite;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.PickupObservationData PickupObservationData { get; private set; }

        #region object
        /// <summary>
        /// Uses the payload's text, or an empty string when no payload was given.
        /// </summary>
        public override string ToString()
        {
            if (PickupObservationData != null)
            {
                return this.PickupObservationData.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
