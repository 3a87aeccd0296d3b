namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A reserve of tape material.
    /// </summary>
    public interface ITapeReserve
        : IReserve
    {
    }
}
