namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for dictionary additions.
    /// </summary>
    public delegate void DictionaryAddedEvent(object sender, DictionaryAddedArgs args);
}
