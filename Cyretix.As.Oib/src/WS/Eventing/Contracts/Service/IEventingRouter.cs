/*
 * Declares a contract, in the WS-Eventing namespace, through which secondary services register or
 * unregister with this node and list the registered secondaries. Register and unregister both take
 * a SecondaryNode, both return SecondaryRegistrationResult, and both declare OIBWSFault.
 */
using System.ServiceModel;

using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface IEventingRouter
    {
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        SecondaryRegistrationResult RegisterSecondaryService(SecondaryNode request);

        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        SecondaryRegistrationResult UnregisterSecondaryService(SecondaryNode request);

        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        GetSecondaryServicesResult GetSecondaryServices(GetSecondaryServicesRequest request);
    }
}
