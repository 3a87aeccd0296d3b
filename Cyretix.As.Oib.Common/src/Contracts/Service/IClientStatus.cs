/*
 * One-way contract whose single operation has Action "*", so IsAlive receives any incoming message
 * action.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.Common.Contracts.Service
{
    [ServiceContract]
    public interface IClientStatus
    {
        [OperationContract(IsOneWay = true, Action = "*")]
        void IsAlive();
    }
}
