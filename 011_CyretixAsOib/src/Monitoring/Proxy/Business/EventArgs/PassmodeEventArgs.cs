using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Class providing data belonging to a Passmode event 
    /// </summary>
    public class PassmodeEventArgs
    {
        #region Properties
        /// <summary>
        /// Contains business data for a Passmode event
        /// </summary>
        public PassmodeCollection PassModeCollection { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor will create a class object containing null value
        /// </summary>
        public PassmodeEventArgs()
        {
        }

        /// <summary>
        /// Only the proxy builds filled instances. The public default constructor leaves
        /// PassModeCollection null, so handlers must allow for a null value there.
        /// </summary>
        internal PassmodeEventArgs(PassmodeCollection passModeCollection)
        {
            PassModeCollection = passModeCollection;
        }
        #endregion
    }
}
