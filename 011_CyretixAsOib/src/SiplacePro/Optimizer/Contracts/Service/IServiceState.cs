/*
 * Session-bound contract that returns the optimizer service's state and the adapter's time zone as
 * a string.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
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

        /// <summary>
        /// Only this operation declares a fault contract, so a typed optimizer fault can come back
        /// from it but not from GetServiceState.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        string GetAdapterTimeZone();
    }
}
