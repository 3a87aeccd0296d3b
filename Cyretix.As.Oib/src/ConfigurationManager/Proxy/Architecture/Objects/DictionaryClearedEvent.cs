namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for dictionary clearances.
    /// </summary>
    public delegate void DictionaryClearedEvent(object sender, DictionaryClearedArgs args);
}
