namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
	using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Indicator event raised when an element is added to a set.
    /// </summary>
	public delegate void SetAddedEvent(object sender, SetAddedArgs args);
}
