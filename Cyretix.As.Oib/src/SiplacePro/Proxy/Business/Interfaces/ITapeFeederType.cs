namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A tape feeder type.
    /// </summary>
    public interface ITapeFeederType
        : IFeederType
    {
    }
}
