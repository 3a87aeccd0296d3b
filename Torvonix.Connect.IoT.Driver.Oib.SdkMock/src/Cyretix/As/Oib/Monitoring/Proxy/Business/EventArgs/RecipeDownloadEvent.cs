/*
 * Handler signature pairing a sender object with DownloadRecipeEventArgs.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public delegate void       RecipeDownloadEvent(Object sender, DownloadRecipeEventArgs args);
}
