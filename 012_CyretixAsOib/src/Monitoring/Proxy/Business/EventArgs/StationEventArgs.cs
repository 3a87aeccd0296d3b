/*
 * Carries a StationEventComposite payload to event handlers; only the internal constructor sets
 * it.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class StationEventArgs
    {
        public StationEventArgs()
        {
        }

        internal StationEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationEventComposite stationEventComposite)
        {
            StationEventComposite = stationEventComposite;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationEventComposite StationEventComposite { get; private set; }

        #region object
        /// <summary>
        /// Forwards to the payload's text; an instance from the parameterless constructor has no
        /// payload and yields an empty string.
        /// </summary>
        public override string ToString()
        {
            if (StationEventComposite != null)
            {
                return this.StationEventComposite.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
