namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Indicator event raised when a set is cleared.
    /// </summary>
    public delegate void SetClearedEvent(object sender, SetClearedArgs args);
}
