/*
 * Receives transaction-complete notifications over WCF and hands each packet to a
 * TransactionNotificationService for queuing.
 */
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Single instance mode makes one callback object serve every incoming call.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class TransactionNotificationServiceCallback : ITransactionNotificationServiceCallback
    {
        private readonly TransactionNotificationService _tansactionNotificationService;

        internal TransactionNotificationServiceCallback(TransactionNotificationService transactionNotificationService)
        {
            _tansactionNotificationService = transactionNotificationService;
        }
		
        public void TransactionComplete(NotificationUserPacket packet)
        {
            Logger.DoLog("Starting TransactionNotificationServiceCallback.TransactionComplete(): {0}", packet);
            try
            {
                // Any exception thrown while queuing is logged at Error level and swallowed, so
                // the callback returns normally to the caller.
                _tansactionNotificationService.EnquePacket(packet);
            }
			catch (Exception ex) 
			{
				Logger.DoLog("CM.ITransactionNotificationServiceCallback:TransactionComplete(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			}
        }
    }
}
