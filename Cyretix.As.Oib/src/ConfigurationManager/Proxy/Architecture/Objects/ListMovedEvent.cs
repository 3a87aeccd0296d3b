namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for list moves.
    /// </summary>
    public delegate void ListMovedEvent(object sender, ListMovedArgs args);
}
