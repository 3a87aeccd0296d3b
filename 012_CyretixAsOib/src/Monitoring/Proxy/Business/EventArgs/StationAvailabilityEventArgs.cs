/*
 * Wraps a StationAvailabilityCollection for event handlers; the collection is assigned only by the
 * internal constructor, since its setter is private.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class StationAvailabilityEventArgs
    {
        public StationAvailabilityEventArgs()
        {
        }

        internal StationAvailabilityEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationAvailabilityCollection stationEventComposite)
        {
            StationAvailabilityCollection = stationEventComposite;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationAvailabilityCollection StationAvailabilityCollection { get; private set; }

        #region object
        /// <summary>
        /// Returns the collection's text, or an empty string when the public parameterless
        /// constructor left the collection null.
        /// </summary>
        public override string ToString()
        {
            if (StationAvailabilityCollection != null)
            {
                return this.StationAvailabilityCollection.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
