using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing recipe activation change.
    /// </summary>
    public class RecipeActivationChangeEventArgs
    {
        /// <summary>
        /// Creates instance.
        /// </summary>
        public RecipeActivationChangeEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the recipe collection.
        /// </summary>
        /// <param name="recipeCollection"> Collection of recipes.</param>
        internal RecipeActivationChangeEventArgs(RecipeCollection recipeCollection)
        {
            // The collection is stored as given, including null, so subscribers must check the
            // property before use.
            RecipeCollection = recipeCollection;
        }

        /// <summary>
        /// Returns collection of recipes. Could be otherwise NULL.
        /// </summary>
        public RecipeCollection RecipeCollection { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing collection prints as an empty string instead of throwing.
            if (RecipeCollection != null)
            {
                return RecipeCollection.ToString();
            }

            return string.Empty;
        }
    }
}
