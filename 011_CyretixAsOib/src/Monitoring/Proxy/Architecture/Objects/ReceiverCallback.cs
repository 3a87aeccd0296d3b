/*
 * Receives one-way WCF Publish calls and passes each payload to the Receiver tied to the current
 * call, together with the message OID. Batched monitoring data is filtered item by item, using the
 * XPath filter from the incoming SubscriptionReference header. The other payload kinds are
 * forwarded without filtering. Only the first non-null payload in the checked order is delivered.
 * The Single instance context mode means one callback object serves every incoming call.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// This is an instance of IPublishDataOneway, which means it can be used to enable push/publish based communication in wcf
    /// (i.e. to enable server to call back to client, like those callbacks used in events)
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class ReceiverCallback : IPublishDataOneWay
    {
        public void Publish(MonitoringDataMessageRequest request)
        {
            try
            {
                Logger.DoLog("ReceiverCallback.Publish({0})", request);

                var operationContext = OperationContext.Current;

                // A missing receiver, or one that is not a Receiver, ends the call without
                // logging, and the message is dropped.
                var subscriber = ReceiverManager.GetReceiverInstanceForCurrentCall() as Receiver;
                if (subscriber == null)
                {
                    return;
                }

                var codeOID = EndpointHelper.CurrentMessageOIDInfo;

                // An empty batch counts as absent, so a request with an empty batch and a
                // MonitoringDataBody still delivers that body.
                if (request.MonitoringBatchBody != null && request.MonitoringBatchBody.Count > 0)
                {
                    // The filter is read once per request and reused for every batch item; it is
                    // null when the header is absent.
                    var filter = GetXPathFilter(operationContext);
                    foreach (MonitoringData monitoringBase in request.MonitoringBatchBody)
                    {
                        if (Helper.Convert.DataPassesXPathFilter(monitoringBase, filter))
                        {
                            subscriber.OnDataReceived(monitoringBase, codeOID);
                        }
                    }
                }
                else if (request.MonitoringDataBody != null)
                {
                    subscriber.OnDataReceived(request.MonitoringDataBody, codeOID);
                }
                else if (request.DownloadRecipe != null)
                {
                    subscriber.OnDataReceived(request.DownloadRecipe, codeOID);
                }
                else if (request.SpliceEventData != null)
                {
                    subscriber.OnDataReceived(request.SpliceEventData, codeOID);
                }
                else if (request.HeartBeatEventData != null)
                {
                    subscriber.OnDataReceived(request.HeartBeatEventData, codeOID);
                }
                else if(request.PickupErrorEventData != null)
                {
                    subscriber.OnDataReceived(request.PickupErrorEventData, codeOID);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "ReceiverCallback.Publish got exception: " + ex);
                // The exception is logged and then rethrown, so it is not swallowed here.
                throw;
            }
        }

        internal static XPathMessageFilter GetXPathFilter(OperationContext operationContext)
        {
            XPathMessageFilter retVal = null;
            // FindHeader returns -1 when no header matches both the name and the namespace, which
            // leaves the result null.
            var index = operationContext.IncomingMessageHeaders.FindHeader(
                "SubscriptionReference",
                "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Message");
            if (index != -1)
            {
                // The header is deserialized as a Subscription, and its Filter becomes the
                // returned value.
                var reference = operationContext.IncomingMessageHeaders.GetHeader
                    <WS.Eventing.Contracts.Data.Subscription>(index);
                retVal = reference.Filter;
            }
            return retVal;
        }
    }
}
