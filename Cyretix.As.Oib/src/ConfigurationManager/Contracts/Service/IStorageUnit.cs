namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    using System.ServiceModel;

    /// <summary>
    /// Service of a storage unit: it has no operations beyond those of every ISA-95 object.
    /// </summary>
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface IStorageUnit : IIsa95Base
    {
    }
}
