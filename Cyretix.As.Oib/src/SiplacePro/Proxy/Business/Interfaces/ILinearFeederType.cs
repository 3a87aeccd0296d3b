namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A linear feeder type.
    /// </summary>
    public interface ILinearFeederType
        : IFeederType
    {
    }
}
