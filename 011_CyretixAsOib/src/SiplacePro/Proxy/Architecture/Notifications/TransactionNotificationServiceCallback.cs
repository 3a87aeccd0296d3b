/*
 * Forwards each transaction-complete packet from the service callback to the transaction
 * notification service of the session named by the packet's session id. Because the behavior is
 * single-instance, one object handles every callback. If the session or its service is missing, a
 * warning is logged and the packet is dropped. Any exception from the lookup or the enqueueing is
 * logged and not rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications {
    using System;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    using System.ServiceModel;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class TransactionNotificationServiceCallback : ITransactionNotificationServiceCallback, IDisposable {
        public void TransactionComplete(NotificationUserPacket packet) {
            Logger.DoLog("Starting TransactionNotificationServiceCallback:TransactionComplete() received packet number [{0}] for SessionID [{1}]", packet.PacketNumer, packet.SessionId);
            try {
                Session session = SessionManager.GetSessionById(packet.SessionId);
                if (session != null && session.TransactionNotificationService != null) {
                    session.TransactionNotificationService.EnqueuePacket(packet);
                } else {
                    Logger.DoLog(Logger.LogLevel.Warn, "Skipping packet number [{0}] for SessionID [{1}] since {2}", packet.PacketNumer, packet.SessionId, session == null ? "Session could not be found" : "TransactionNotificationService is null");
                }
            } catch (Exception ex) {
                // Catching here keeps a failure from escaping the callback, so the packet is lost
                // and only logged.
                Logger.DoLog("ITransactionNotificationServiceCallback:TransactionComplete(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void Dispose() {
        }
    }
}
