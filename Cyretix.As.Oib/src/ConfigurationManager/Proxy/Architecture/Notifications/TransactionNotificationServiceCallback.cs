/*
 * Receives transaction-complete notifications as a single-instance service callback. It passes
 * each packet to the TransactionNotificationService given at construction, which queues it. Any
 * exception from enqueueing is logged at Error level and swallowed, so the calling service never
 * sees a failure from this callback.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Contracts.Data.Notifications;
    using Contracts.Service.Notifications;

    /// <summary>
    /// Callback for TransactionNotificationService
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    internal class TransactionNotificationServiceCallback : ITransactionNotificationServiceCallback
    {
        private readonly TransactionNotificationService _transactionNotificationService;

        internal TransactionNotificationServiceCallback(TransactionNotificationService transactionNotificationService)
        {
            _transactionNotificationService = transactionNotificationService;
        }

        public void TransactionComplete(NotificationUserPacket packet)
        {
            Logger.DoLog("Starting TransactionNotificationServiceCallback.TransactionComplete(): {0}", packet);
            try
            {
                 _transactionNotificationService.EnqueuePacket(packet);
            }
            catch (Exception x)
            {
                Logger.DoLog("CM.ITransactionNotificationServiceCallback:TransactionComplete(): Got exception!", Logger.LogLevel.Error, x);
            }
        }
    }
}
