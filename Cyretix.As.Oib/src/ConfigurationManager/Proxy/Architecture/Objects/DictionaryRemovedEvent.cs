namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
	using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for dictionary removals.
    /// </summary>
    public delegate void DictionaryRemovedEvent(object sender, DictionaryRemovedArgs args);
}
