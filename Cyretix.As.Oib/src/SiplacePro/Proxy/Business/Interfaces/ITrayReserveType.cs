namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A reserve type of tray material.
    /// </summary>
    public interface ITrayReserveType
        : IReserveType
    {
    }
}
