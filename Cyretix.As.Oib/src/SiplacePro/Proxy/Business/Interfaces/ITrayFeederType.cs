namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A tray feeder type.
    /// </summary>
    public interface ITrayFeederType
        : IFeederType
    {
    }
}
