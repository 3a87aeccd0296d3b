/*
 * Declares WCF service types that receive monitoring data. ReliableReceiverCallback is the type
 * that forwards data: WCF creates a fresh instance for each call, and Publish asks ReceiverManager
 * which registered receiver owns the current call's endpoint. It then hands that receiver the
 * request together with EndpointHelper.CurrentMessageOIDInfo. The batch types ignore their inputs.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;


namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Single instance mode means one object serves every call made to its host.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    [Obsolete("This class is not working and will be removed in the future")]
    public class ReliableBatchReceiver : ReceiverBase, IPublishBatchDataRequestReply
    {
        public ReliableBatchReceiver() { }
        public ReliableBatchReceiver(EndpointAddress endpointAddress, Binding binding) { }
        public ReliableBatchReceiver(string strEndpoint) { }

        #region IPublishBatchDataRequestReply Members

        void IPublishBatchDataRequestReply.Publish(BatchSendRequest request)
        {
        }

        #endregion
    }


    /// <summary>
    /// Returns a new, empty BatchSendResponse for every request without reading the request.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [Obsolete("This class is not working and will be removed in the future")]
    public class ReliableBatchReceiverCallback : IBatchRequestResponse
    {
        public BatchSendResponse RequestResponse(BatchSendRequest request)
        {
            return new BatchSendResponse();
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class ReliableReceiverCallback : IPublishDataRequestReply
    {
        public void Publish(MonitoringDataMessageRequest request)
        {
            try
            {
                Logger.DoLog("ReliableReceiverCallback.Publish({0})", request);
                // When no receiver matches the call, the null-conditional drops the request
                // without raising an error.
                ReceiverManager.GetReceiverInstanceForCurrentCall()?.OnDataReceived(request, EndpointHelper.CurrentMessageOIDInfo);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "ReliableReceiverCallback.Publish({0}) got exception: {1}", request, e);
                // Rethrowing after logging lets the exception reach WCF, so the sender gets a
                // fault instead of a normal reply.
                throw;
            }
        }
    }

}
