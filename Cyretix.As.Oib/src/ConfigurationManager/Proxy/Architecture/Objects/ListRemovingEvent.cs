namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for pending list removals.
    /// </summary>
    public delegate void ListRemovingEvent(object sender, ListRemovingArgs args);
}
