/*
 * Carries one DownloadRecipe object to event handlers; it is a plain class, not derived from
 * System.EventArgs.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class DownloadRecipeEventArgs
    {
        public DownloadRecipeEventArgs()
        {
        }

        internal DownloadRecipeEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.DownloadRecipe downloadRecipe)
        {
            DownloadRecipe = downloadRecipe;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.DownloadRecipe DownloadRecipe { get; private set; }

        #region object
        /// <summary>
        /// Delegates to the recipe's text; an instance made with the public constructor has no
        /// recipe and returns an empty string.
        /// </summary>
        public override string ToString()
        {
            if (DownloadRecipe != null)
            {
                return DownloadRecipe.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
