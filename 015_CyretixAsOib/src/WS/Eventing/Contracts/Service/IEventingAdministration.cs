#region Using Directives

using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

#endregion

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    /// <summary>
    /// This interface defines a contract that supports the administration part of the WS Eventing
    /// specification, specifically:
    /// 
    /// + Check service's availability
    /// + Retrieve all receiver queues
    /// + Pause, resume and restart a receiver queue
    /// + Remove a specific queued message
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface IEventingAdministration
    {  
        #region Methods

        /// <summary>
        /// Checks the service is alive or not
        /// </summary>
        [OperationContract]
        int CheckAlive();

        /// <summary>
        /// To remove a specific queued message
        /// </summary>
        [System.Obsolete]
        [OperationContract]
        void RemoveMessage(QueuedMessage message);

        /// <summary>
        /// Retrieves ALL receiver queues
        /// </summary>
        /// <returns>ReceiverQueue objects keyed by their endpoint address</returns>       
        [OperationContract]
        Dictionary<EndpointAddressAugust2004, ReceiverQueue> GetAllQueues();

        /// <summary>
        /// Same return shape as GetAllQueues, keyed by endpoint address; the returned set is
        /// decided by the service.
        /// </summary>
        [OperationContract]
        Dictionary<EndpointAddressAugust2004, ReceiverQueue> GetLiveQueues();
        
        /// <summary>
        /// Retrieves the queue of one notification receiver. 
        /// </summary>
        /// <param name="strEndpoint">Endpoint address of notification receiver as string.</param>
        [OperationContract]
        ReceiverQueue GetReceiverQueue(string strEndpoint);

        /// <summary>
        /// pauses the queue associated with queue
        /// </summary>
        [OperationContract]
        void PauseQueue(ReceiverQueue queue);

        /// <summary>
        /// restarts queue associated with queue
        /// </summary>
        [OperationContract]
        void RestartQueue(ReceiverQueue queue);

        /// <summary>
        /// unpauses the queue associated with queue
        /// </summary>
        [OperationContract]
        void ResumeQueue(ReceiverQueue queue);

        #endregion
    }
}
