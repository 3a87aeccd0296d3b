/*
 * One-way Ping operation, so the caller gets no reply and no fault back.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface IMsmqPing
    {
        [OperationContract(IsOneWay = true)]
        void Ping();
    }
}
