using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Class providing data belonging to a splice event 
    /// </summary>
    public class SpliceEventArgs
    {
        #region Properties
        /// <summary>
        /// Contains business data for a Splice event
        /// </summary>
        public SpliceEventData SpliceEventData { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor will create a class object containing none initialized data
        /// </summary>
        public SpliceEventArgs()
        {
        }

        /// <summary>
        /// Only the proxy builds filled instances. The public default constructor leaves
        /// SpliceEventData null, so handlers must allow for a null value there.
        /// </summary>
        internal SpliceEventArgs(SpliceEventData spliceEventData)
        {
            SpliceEventData = spliceEventData;
        }

        #endregion
    }
}
