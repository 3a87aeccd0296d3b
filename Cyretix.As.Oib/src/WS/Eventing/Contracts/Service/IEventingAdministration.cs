/*
 * Declares an administration contract for receiver queues: a liveness check, all queues or only
 * live ones keyed by endpoint address, one queue looked up by an endpoint string, and pause,
 * restart and resume calls. No operation declares a fault contract, so clients get no typed faults
 * from this contract.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;

using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContractAttribute(Namespace = "http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface IEventingAdministration
    {
        [OperationContract]
        int CheckAlive();

        [OperationContract]
        Dictionary<EndpointAddressAugust2004, ReceiverQueue> GetAllQueues();

        [OperationContract]
        Dictionary<EndpointAddressAugust2004, ReceiverQueue> GetLiveQueues();

        [OperationContract]
        ReceiverQueue GetReceiverQueue(string strEndpoint);

        [OperationContract]
        void PauseQueue(ReceiverQueue queue);

        /// <summary>
        /// Although obsolete, this operation remains part of the contract clients are built
        /// against.
        /// </summary>
        [OperationContract]
        [Obsolete]
        void RemoveMessage(QueuedMessage message);

        [OperationContract]
        void RestartQueue(ReceiverQueue queue);

        [OperationContract]
        void ResumeQueue(ReceiverQueue queue);
    }
}
