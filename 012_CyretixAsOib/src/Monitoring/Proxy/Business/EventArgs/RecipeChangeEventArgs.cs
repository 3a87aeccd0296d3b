/*
 * Wraps one RecipeChange object for event handlers; only the internal constructor assigns it.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class RecipeChangeEventArgs
    {
        public RecipeChangeEventArgs()
        {
        }

        internal RecipeChangeEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.RecipeChange recipeChangeComposite)
        {
            RecipeChange = recipeChangeComposite;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.RecipeChange RecipeChange { get; private set; }

        #region object
        /// <summary>
        /// Returns the change's own text, or an empty string when it is null, as with the public
        /// parameterless constructor.
        /// </summary>
        public override string ToString()
        {
            if (RecipeChange != null)
            {
                return this.RecipeChange.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
