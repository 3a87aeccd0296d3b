namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for list removals.
    /// </summary>
    public delegate void ListRemovedEvent(object sender, ListRemovedArgs args);
}
