namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A reserve type of tape material with a fixed position.
    /// </summary>
    public interface ITapeFixedReserveType
        : IReserveType
    {
    }
}
