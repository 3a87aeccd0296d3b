/*
 * Proxy-side copy of the service-state contract. It has the same namespace and contract name as
 * the one in the contracts namespace, so both describe the same operations on the wire.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults;

    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = "http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service",
        Name = "IServiceState")]
    public interface IServiceState
    {
        [OperationContract]
        OptimizerServiceState GetServiceState();

        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        string GetAdapterTimeZone();
    }
}
