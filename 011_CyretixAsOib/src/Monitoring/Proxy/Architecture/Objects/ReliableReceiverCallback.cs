/*
 * Handles one-way monitoring messages per call by finding the ReliableReceiver registered for the
 * current endpoint and handing it the request's payload. A batch body is filtered item by item
 * through the subscription's XPath filter taken from the operation context. Otherwise the first
 * non-null single payload among monitoring data, recipe download, splice, heartbeat and pickup
 * error is forwarded. Every forward carries the same EndpointHelper.CurrentMessageOIDInfo value.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using System;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// A Simplex Implementation for a ReliableReceiverCallback with OneWay Messages
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class ReliableReceiverCallback : IPublishDataRequestReply
    {

        #region Implementation of IPublishDataRequestReply
        public void Publish(MonitoringDataMessageRequest request)
        {
            try
            {
                Logger.DoLog("ReliableReceiverCallback.Publish({0})", request);

                ReliableReceiver receiver = null;
                // strEpa serves only the error log, so a missing local address just leaves it
                // empty.
                string strEpa = string.Empty;
                OperationContext currentContext = OperationContext.Current;
                if (currentContext != null)
                {
                    EndpointAddress lcoalAddress = OperationContext.Current.Channel.LocalAddress;
                    if (lcoalAddress != null)
                    {
                        strEpa = lcoalAddress.ToString();
                    }

                    // A receiver of another type registered for this endpoint counts as not found.
                    receiver = ReceiverManager.GetReceiverInstanceForCurrentCall() as ReliableReceiver;
                }

                if (receiver == null)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "ReliableReceiverCallback: Received Message but OperationContext is invalid, strEpa = " + strEpa);
                    // A message with no receiver is dropped after logging, and the sender gets no
                    // fault.
                    return;
                }

                // Read once, so every item of a batch is forwarded with the same value.
                int currentMessageOidInfo = EndpointHelper.CurrentMessageOIDInfo;

                // A non-empty batch takes precedence, and the single-payload fields are then
                // ignored. An empty batch list falls through to those fields.
                if (request.MonitoringBatchBody != null && request.MonitoringBatchBody.Count > 0)
                {
                    var filter = ReceiverCallback.GetXPathFilter(currentContext);

                    // Where is lazy, so each item is tested against the filter only while the loop
                    // runs, right before it is forwarded.
                    IEnumerable<MonitoringData> filteredList =
                        request.MonitoringBatchBody.Where(data => Helper.Convert.DataPassesXPathFilter(data, filter));

                    foreach (MonitoringData monitoringData in filteredList)
                    {
                        receiver.OnDataReceived(monitoringData, currentMessageOidInfo);
                    }
                }
                else if (request.MonitoringDataBody != null)
                {
                    // Subscription Messages
                    
                    receiver.OnDataReceived(request.MonitoringDataBody, currentMessageOidInfo);
                }
                else if (request.DownloadRecipe != null)
                {
                    // The checks are exclusive and ordered, so only the first non-null payload is
                    // forwarded. A request with none set does nothing.
                    receiver.OnDataReceived(request.DownloadRecipe, currentMessageOidInfo);
                }
                else if (request.SpliceEventData != null)
                {
                    receiver.OnDataReceived(request.SpliceEventData, currentMessageOidInfo);
                }
                    // Machine Alive Messages
                else if (request.HeartBeatEventData != null)
                {
                    receiver.OnDataReceived(request.HeartBeatEventData, currentMessageOidInfo);
                }
                else if (request.PickupErrorEventData != null)
                {
                    receiver.OnDataReceived(request.PickupErrorEventData, currentMessageOidInfo);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "ReliableReceiverCallback.Publish got exception: " + ex);
                // Rethrown after logging so the service stack sees the failure.
                throw;
            }

        }

        #endregion Implementation of IPublishDataRequestReply

    }
}
