using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of a download recipe event.
    /// </summary>
    public class DownloadRecipeEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public DownloadRecipeEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the download recipe event data.
        /// </summary>
        /// <param name="downloadRecipe"> Data for a download recipe event.</param>
        internal DownloadRecipeEventArgs(DownloadRecipe downloadRecipe)
        {
            // The recipe is stored as given, including null, so subscribers must check the
            // property before use.
            DownloadRecipe = downloadRecipe;
        }

        /// <summary>
        /// Returns download recipe data. Could be otherwise NULL.
        /// </summary>
        public DownloadRecipe DownloadRecipe { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // With no recipe the result is an empty string rather than an exception.
            if (DownloadRecipe != null)
            {
                return DownloadRecipe.ToString();
            }

            return string.Empty;
        }
    }
}
