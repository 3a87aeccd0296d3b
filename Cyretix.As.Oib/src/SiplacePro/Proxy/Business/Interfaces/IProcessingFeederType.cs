namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A processing feeder type.
    /// </summary>
    public interface IProcessingFeederType
        : IFeederType
    {
    }
}
