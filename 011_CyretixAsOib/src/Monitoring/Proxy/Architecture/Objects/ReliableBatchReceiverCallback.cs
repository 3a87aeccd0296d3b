/*
 * Serves a per-call request-reply batch operation by passing each BatchSendRequest to the
 * ReliableBatchReceiver registered for the endpoint the call arrived on.
 */
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using System;


namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// A Simplex Implementation for a ReliableReceiverCallback with OneWay Messages
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class ReliableBatchReceiverCallback :  IBatchRequestResponse
    {

        #region Implementation of IBatchRequestResponce
        public BatchSendResponse RequestResponse(BatchSendRequest request)
        {
            try
            {
                // The as cast also gives null when the endpoint's registered receiver has another
                // type.
                var receiver = ReceiverManager.GetReceiverInstanceForCurrentCall() as ReliableBatchReceiver;

                if (receiver == null)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Received Message but OperationContext is invalid");
                }
                else
                {
                    receiver.OnBatchDataReceived(request);
                }

                // An empty response is returned even when no receiver was found, so the sender
                // sees success.
                return new BatchSendResponse();
        
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "ReliableBatchReceiverCallback.Publish got exception: " + ex);
                // Rethrown after logging so the fault reaches the caller.
                throw;
            }
        }

        #endregion Implementation of IBatchRequestResponce
    }
}
