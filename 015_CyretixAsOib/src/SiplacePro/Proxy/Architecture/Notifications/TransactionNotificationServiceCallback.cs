using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
    /// <summary>
    /// ITransactionNotificationServiceCallback derivative to be hosted by a DuplexProxy as a callback object. 
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    internal class TransactionNotificationServiceCallback : ITransactionNotificationServiceCallback, IDisposable
    {
        /// <summary>
        /// Releases the callback object. There are no resources to free.
        /// </summary>
        public void Dispose()
        {
            //nothing to do
        }

        /// <summary>
        /// Forwards a received transaction notification packet to the queue of its session.
        /// </summary>
        public void TransactionComplete(NotificationUserPacket packet)
        {
            // Every log line inside this block carries the packet's context id, operation name and
            // client info, so the exception log below is tied to the same call.
            using (new Log4NetRuntimeContextScope(new ContextParameters(packet.ContextGuid, packet.OperationName, packet.ClientInfo)))
            {
                Logger.DoLog(string.Format("Starting TransactionNotificationServiceCallback:TransactionComplete() received packet {0}", packet));

                try
                {
                    // A session that is still initializing is checked first, so a packet for it is
                    // delivered even if the session manager cannot find it yet.
                    Session session = Session.InitializingSession;
                    if ((session == null) || !session.SessionId.Equals(packet.SessionId))
                    {
                        // Falls back to the registered sessions when no session is initializing or
                        // the initializing one has a different id.
                        session = SessionManager.GetSessionById(packet.SessionId);
                    }

                    //add packet to session queue (and may be suspended)
                    if (session != null && session.TransactionNotificationService != null)
                    {
                        // The queue may hold the packet rather than process it while updates are
                        // disabled for the session.
                        session.TransactionNotificationService.EnqueuePacket(packet);
                    }
                    else
                    {
                        // A packet whose session has ended is dropped and only logged.
                        Logger.DoLog(Logger.LogLevel.Warn, "Got update package #{0} for session with id '{1}' which is not active any more. Current Sessions: {2}", packet.PacketNumer, packet.SessionId, SessionManager.SessionsString);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged rather than rethrown, so a failure in one packet does
                    // not reach the notification service that sent it.
                    Logger.DoLog(
                        "ITransactionNotificationServiceCallback:TransactionComplete(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                }
            }
        }
    }
}
