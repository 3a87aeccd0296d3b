namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A matrix tray feeder type.
    /// </summary>
    public interface IMatrixTrayFeederType
        : IFeederType
    {
    }
}
