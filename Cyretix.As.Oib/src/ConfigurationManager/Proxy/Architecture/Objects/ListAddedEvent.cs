namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for list additions.
    /// </summary>
    public delegate void ListAddedEvent(object sender, ListAddedArgs args);
}
