/*
 * Delivers a RecipeCollection to handlers of recipe activation change notifications; only the
 * internal constructor sets it.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class RecipeActivationChangeEventArgs
    {
        public RecipeActivationChangeEventArgs()
        {
        }

        internal RecipeActivationChangeEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.RecipeCollection recipeCollection)
        {
            RecipeCollection = recipeCollection;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.RecipeCollection RecipeCollection { get; private set; }

        #region object
        /// <summary>
        /// Forwards to the collection's text; a null collection, as left by the public
        /// parameterless constructor, yields an empty string.
        /// </summary>
        public override string ToString()
        {
            if (RecipeCollection != null)
            {
                return this.RecipeCollection.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
