/*
 * Receives one-way monitoring data published by the service and hands each message, together with
 * the current message's OID information, to the receiver that ReceiverManager matches to the
 * current call. It also reads the subscription filter carried in a call's headers.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// A single instance serves every incoming call, so it holds no per-call state and looks up the
    /// receiver for each call instead.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class ReceiverCallback : IPublishDataOneWay
    {
        public void Publish(MonitoringDataMessageRequest request)
        {
            try
            {
                Logger.DoLog("ReceiverCallback.Publish({0})", request);
                var receiver = ReceiverManager.GetReceiverInstanceForCurrentCall();

                // With no matching receiver the message is dropped without error; exceptions are
                // logged and rethrown so the failure reaches WCF.
                receiver?.OnDataReceived(request, EndpointHelper.CurrentMessageOIDInfo);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "ReceiverCallback.Publish({0}) got exception: {1}", request, e);
                throw;
            }
        }

        internal static XPathMessageFilter GetXPathFilter(OperationContext operationContext)
        {
            XPathMessageFilter retval = null;
            // Searches for the SubscriptionReference header in the monitoring message namespace;
            // if it is present it is read as a Subscription and its Filter is returned, otherwise
            // null.
            var headerIndex = operationContext.IncomingMessageHeaders.FindHeader("SubscriptionReference", "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Message");
            if (headerIndex != -1)
            {
                retval = operationContext.IncomingMessageHeaders.GetHeader<Subscription>(headerIndex).Filter;
            }
            return retval;
        }
    }
}
