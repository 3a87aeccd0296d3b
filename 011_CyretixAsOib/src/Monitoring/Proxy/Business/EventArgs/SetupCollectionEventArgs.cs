using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Class providing data belonging to a SetupCollection event 
    /// </summary>
    public class SetupCollectionEventArgs
    {
        #region Properties

        /// <summary>
        /// Contains business data for a SetupCollection event.
        /// </summary>
        public SetupCollection SetupCollection { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor will create a class object containing none initialized data
        /// </summary>
        public SetupCollectionEventArgs()
        {
        }

        /// <summary>
        /// Only the proxy builds filled instances. The public default constructor leaves
        /// SetupCollection null, so handlers must allow for a null value there. The collection is
        /// stored as passed.
        /// </summary>
        internal SetupCollectionEventArgs(SetupCollection setupCollection)
        {
            SetupCollection = setupCollection;
        }
        #endregion
    }
}
