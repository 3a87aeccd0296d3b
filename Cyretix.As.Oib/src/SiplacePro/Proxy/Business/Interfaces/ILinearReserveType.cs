namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A reserve type of linear feeder material.
    /// </summary>
    public interface ILinearReserveType
        : IReserveType
    {
    }
}
