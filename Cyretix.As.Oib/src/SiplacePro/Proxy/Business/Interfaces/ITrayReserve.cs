namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A reserve of tray material.
    /// </summary>
    public interface ITrayReserve
        : IReserve
    {
    }
}
