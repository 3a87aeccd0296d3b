namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
    /// <summary>
    /// Data of an object that restrictions can target (a line or a station).
    /// </summary>
    public interface IRestrictionTargetBase
    {
    }
}
