using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Class providing data belonging to a Downloadrecipe event 
    /// </summary>
    public class DownloadRecipeEventArgs
    {
        #region Constructors

        /// <summary>
        /// Default constructor will create a class object containing none initialized data
        /// </summary>
        public DownloadRecipeEventArgs()
        {
        }

        /// <summary>
        /// Only the proxy builds filled instances. The public default constructor leaves
        /// DownloadRecipe null, so handlers must allow for a null value in the property.
        /// </summary>
        internal DownloadRecipeEventArgs(DownloadRecipe downloadRecipe)
        {
            DownloadRecipe = downloadRecipe;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Contains business data for a Downloadrecipe event
        /// </summary>
        public DownloadRecipe DownloadRecipe
        {
            get; private set;
        }

        #endregion
    }
}
