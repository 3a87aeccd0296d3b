namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Event raised when a property is getting updated.
    /// </summary>
    public delegate void PropertyUpdateEvent(object sender, PropertyUpdateArgs args);
}
