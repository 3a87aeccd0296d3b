using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Class providing data belonging to a RecipeChange event 
    /// </summary>
    public class RecipeChangeEventArgs
    {
        #region Properties
        /// <summary>
        /// Contains business data for a RecipeChange event
        /// </summary>
        public RecipeChange RecipeChange { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor will create a class object containing none initialized data
        /// </summary>
        public RecipeChangeEventArgs()
        {
        }

        /// <summary>
        /// Only the proxy builds filled instances. The public default constructor leaves
        /// RecipeChange null, so handlers must allow for a null value there.
        /// </summary>
        internal RecipeChangeEventArgs(RecipeChange recipeChangeComposite)
        {
            RecipeChange = recipeChangeComposite;
        }
        #endregion
    }
}
