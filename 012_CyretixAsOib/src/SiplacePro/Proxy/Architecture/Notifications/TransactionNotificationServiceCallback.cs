/*
 * Receives transaction-complete notifications from the service and hands each packet to the
 * notification service of the session whose id the packet carries. One callback instance serves
 * every session, so the packet's session id is its only link to a destination.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
    /// <summary>
    /// InstanceContextMode.Single makes one object handle every incoming callback; the class holds
    /// no fields, so calls share no state here.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class TransactionNotificationServiceCallback : ITransactionNotificationServiceCallback, IDisposable
    {
        public void TransactionComplete(NotificationUserPacket packet)
        {
            Logger.DoLog(string.Format("Starting TransactionNotificationServiceCallback:TransactionComplete() received packet number [{0}]", packet.PacketNumer));

            try
            {
                Session session = SessionManager.GetSessionById(packet.SessionId);
                // A packet whose session is unknown or has no notification service is dropped
                // without a log entry.
                if (session != null && session.TransactionNotificationService != null)
                {
                    session.TransactionNotificationService.EnqueuePacket(packet);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so it never propagates back to the
                // caller of the callback.
                Logger.DoLog("ITransactionNotificationServiceCallback:TransactionComplete(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void Dispose() { }
    }
}
