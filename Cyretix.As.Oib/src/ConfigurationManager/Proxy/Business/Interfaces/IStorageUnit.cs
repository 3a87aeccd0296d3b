using System.Runtime.InteropServices;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    /// <summary>
    /// A storage unit inside a storage zone.
    /// </summary>
    [Guid("5C1D3E7A-2B84-4F69-9A0E-6D2B8C4F1A73")]
    public interface IStorageUnit : IIsa95Base
    {
    }
}
