using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data about station availability.
    /// </summary>
    public class StationAvailabilityEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public StationAvailabilityEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the station availability collection object.
        /// </summary>
        /// <param name="stationEventComposite"> Station availability collection.</param>
        internal StationAvailabilityEventArgs(StationAvailabilityCollection stationEventComposite)
        {
            // The collection is stored as given, including null, so subscribers must check the
            // property before use.
            StationAvailabilityCollection = stationEventComposite;
        }

        /// <summary>
        /// Returns station availability collection. Could be otherwise NULL.
        /// </summary>
        public StationAvailabilityCollection StationAvailabilityCollection { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // With no availability collection the result is an empty string rather than a null
            // reference error.
            if (StationAvailabilityCollection != null)
            {
                return StationAvailabilityCollection.ToString();
            }

            return string.Empty;
        }
    }
}
