namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for object creations.
    /// </summary>
    public delegate void ObjectCreatedEvent(object sender, ObjectCreatedArgs args);
}
