/*
 * WCF contract in the WS-Eventing 2004/08 namespace for registering, unregistering and listing
 * secondary services. Registering and unregistering both take a SecondaryNode and return a
 * SecondaryRegistrationResult, and all three operations may fault with OIBWSFault.
 */
using System.ServiceModel;
using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface IEventingRouter
    {
        [OperationContract, FaultContract(typeof(OIBWSFault))]
        SecondaryRegistrationResult RegisterSecondaryService(
            SecondaryNode request);

        [OperationContract, FaultContract(typeof(OIBWSFault))]
        SecondaryRegistrationResult UnregisterSecondaryService(
            SecondaryNode request);

        [OperationContract, FaultContract(typeof(OIBWSFault))]
        GetSecondaryServicesResult GetSecondaryServices(
            GetSecondaryServicesRequest request);
    }
}
