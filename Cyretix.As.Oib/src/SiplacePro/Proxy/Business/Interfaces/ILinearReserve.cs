namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A reserve of linear feeder material.
    /// </summary>
    public interface ILinearReserve
        : IReserve
    {
    }
}
