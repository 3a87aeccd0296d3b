using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Class providing data belonging to a PickupObservation event 
    /// </summary>
    public class PickupObservationEventArgs
    {
        #region Properties
        /// <summary>
        /// Contains business data for a PickupObservation event
        /// </summary>
        public PickupObservationData PickupObservationData { get; private set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor will create a class object containing none initialized data
        /// </summary>
        public PickupObservationEventArgs()
        {
        }

        /// <summary>
        /// Only the proxy builds filled instances. The public default constructor leaves
        /// PickupObservationData null, so handlers must allow for a null value there. The object is
        /// stored as passed.
        /// </summary>
        internal PickupObservationEventArgs(PickupObservationData pickupComposite)
        {
            PickupObservationData = pickupComposite;
        }

        #endregion
    }
}
