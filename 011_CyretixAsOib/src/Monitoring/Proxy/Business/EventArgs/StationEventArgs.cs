using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Class providing data belonging to a Station event 
    /// </summary>
    public class StationEventArgs
    {
        #region Properties
        /// <summary>
        /// Contains business data for a station event
        /// </summary>
        public StationEventComposite StationEventComposite { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor will create a class object containing unintialized values
        /// </summary>
        public StationEventArgs()
        {
        }

        /// <summary>
        /// Only the proxy builds filled instances. The public default constructor leaves
        /// StationEventComposite null, so handlers must allow for a null value there.
        /// </summary>
        internal StationEventArgs(StationEventComposite stationEventComposite)
        {
            StationEventComposite = stationEventComposite;
        }
        #endregion
    }
}
