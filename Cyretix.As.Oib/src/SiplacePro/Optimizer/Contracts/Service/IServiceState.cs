/*
 * Declares the session-required contract for querying the adapter's time zone and the optimizer
 * service state. IOptimizer inherits it, so these calls run within the optimizer session.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    [ServiceContract(SessionMode = SessionMode.Required, Name = "IServiceState", Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IServiceState
    {
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        string GetAdapterTimeZone();

        /// <summary>
        /// No fault contract is declared here, so unlike GetAdapterTimeZone this call offers no
        /// typed fault to catch.
        /// </summary>
        [OperationContract]
        OptimizerServiceState GetServiceState();
    }
}
