namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for list clearances.
    /// </summary>
    public delegate void ListClearedEvent(object sender, ListClearedArgs args);
}
