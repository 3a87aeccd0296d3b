using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;


namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data about the station.
    /// </summary>
    public class StationEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public StationEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the station event composite object.
        /// </summary>
        /// <param name="stationEventComposite"> Station event composite.</param>
        internal StationEventArgs(StationEventComposite stationEventComposite)
        {
            // The composite is stored as given, including null, so subscribers must check the
            // property before use.
            StationEventComposite = stationEventComposite;
        }

        /// <summary>
        /// Returns station event composite. Could be otherwise NULL.
        /// </summary>
        public StationEventComposite StationEventComposite { get; private set; }



        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing composite prints as an empty string instead of throwing.
            if (StationEventComposite != null)
            {
                return StationEventComposite.ToString();
            }

            return string.Empty;
        }
    }
}
