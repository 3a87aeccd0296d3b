using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;


namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing recipe change data.
    /// </summary>
    public class RecipeChangeEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public RecipeChangeEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the recipe change data.
        /// </summary>
        /// <param name="recipeChangeComposite"> Recipe change data.</param>
        internal RecipeChangeEventArgs(RecipeChange recipeChangeComposite)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before use.
            RecipeChange = recipeChangeComposite;
        }

        /// <summary>
        /// Returns recipe change data. Could be otherwise NULL.
        /// </summary>
        public RecipeChange RecipeChange { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // With no recipe change the result is an empty string rather than an exception.
            if (RecipeChange != null)
            {
                return RecipeChange.ToString();
            }

            return string.Empty;
        }
    }
}
