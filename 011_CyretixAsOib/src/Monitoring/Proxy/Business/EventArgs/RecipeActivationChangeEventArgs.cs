using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Class providing data belonging to a RecipeActicationchanged event 
    /// </summary>
    public class RecipeActivationChangeEventArgs
    {
        #region Properties
        /// <summary>
        /// Contains business data for a RecipeActicationchanged event
        /// </summary>
        public RecipeCollection RecipeCollection { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor will create a class object containing none initialized data
        /// </summary>
        public RecipeActivationChangeEventArgs()
        {
        }

        /// <summary>
        /// Only the proxy builds filled instances. The public default constructor leaves
        /// RecipeCollection null, so handlers must allow for a null value there. The collection is
        /// stored as passed.
        /// </summary>
        internal RecipeActivationChangeEventArgs(RecipeCollection recipeCollection)
        {
            RecipeCollection = recipeCollection;
        }

        #endregion
    }
}
