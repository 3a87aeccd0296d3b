namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
	using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Indicator event raised when an element is removed from a set.
    /// </summary>
    public delegate void SetRemovedEvent(object sender, SetRemovedArgs args);
}
