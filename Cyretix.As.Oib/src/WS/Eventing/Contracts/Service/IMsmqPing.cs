/*
 * Declares a one-way contract with a single parameterless Ping, which returns nothing to the
 * caller.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface IMsmqPing
    {
        [OperationContract(IsOneWay=true)]
        void Ping();
    }
}
