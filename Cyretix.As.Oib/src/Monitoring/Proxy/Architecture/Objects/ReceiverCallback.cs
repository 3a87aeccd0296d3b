/*
 * Publish logs each incoming monitoring message and passes it, together with the message OID info
 * of the current call, to the receiver that ReceiverManager returns for that call. GetXPathFilter
 * reads the Subscription header of an incoming message and returns its XPath filter. Any exception
 * in Publish is logged and rethrown.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Implements the wcf service callback interface for all supported operations.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class ReceiverCallback : IPublishDataOneWay
    {
        /// <summary>
        ///     This method is invoked each time when data from the service IPublishDataOneWay.Publish() operation is requested from the adapter service.
        /// </summary>
        /// <param name="request">message</param>
        public void Publish(MonitoringDataMessageRequest request)
        {
            try
            {
                Logger.DoLog("ReceiverCallback.Publish({0})", request);

                var receiver = ReceiverManager.GetReceiverInstanceForCurrentCall();
                // When no receiver is found for the current call, the message is only logged above
                // and then dropped.
                receiver?.OnDataReceived(request, EndpointHelper.CurrentMessageOIDInfo);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "ReceiverCallback.Publish({0}) got exception: {1}", request, ex);
                // Rethrowing lets WCF turn the failure into a fault, which carries exception
                // details because the service behavior sets IncludeExceptionDetailInFaults.
                throw;
            }
        }

        internal static XPathMessageFilter GetXPathFilter(OperationContext operationContext)
        {
            XPathMessageFilter filter = null;

            // FindHeader returns the header's index, or -1 when no header with this name and
            // namespace is present.
            int counter = operationContext.IncomingMessageHeaders.FindHeader("SubscriptionReference", "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Message");

            if (counter != -1)
            {
                Subscription subscription = operationContext.IncomingMessageHeaders.GetHeader<Subscription>(counter);

                filter = subscription.Filter;
            }

            // The result is null when the message has no subscription reference header.
            return filter;
        }
    }
}
