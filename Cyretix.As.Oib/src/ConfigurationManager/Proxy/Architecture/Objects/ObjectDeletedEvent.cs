namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for object deletions.
    /// </summary>
	public delegate void ObjectDeletedEvent(object sender, ObjectDeletedArgs args);
}
