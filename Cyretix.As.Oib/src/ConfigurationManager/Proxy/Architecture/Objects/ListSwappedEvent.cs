namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for list swaps.
    /// </summary>
    public delegate void ListSwappedEvent(object sender, ListSwappedArgs args);
}
