namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    /// <summary>
    /// This class handles incoming <see cref="NotificationUserPacket"/>s from the service callback interface.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class TransactionNotificationServiceCallback
       :
          ITransactionNotificationServiceCallback,
          IDisposable {
        /// <summary>
        /// This class handles the update notifications sent by the OIB.Service and distributes the updates to the
        /// correct <see cref="Session"/> objects.
        /// 
        /// The object gets a <see cref="NotificationUserPacket"/>. This object describes changes that took place in the database of the OIB.Service.
        /// To distribute the changes to all connected system and notify the UI with the changes, the <see cref="NotificationUserPacket"/> is pre-processed
        /// and passed to the <see cref="TransactionNotificationService"/>.
        /// </summary>
        /// <param name="packet">the update notification received from the OIB Service</param>
	    public void TransactionComplete(NotificationUserPacket packet) {
	        // Runs before the try block, so a failure while building the log message is not caught
	        // by the handler below.
	        Logger.DoLog(string.Format("Starting TransactionNotificationServiceCallback:TransactionComplete() received packet {0}", packet));
		    try {
		        // The session still being initialized is checked first, because it may not yet be
		        // found by the session lookup.
		        var currentInitializingSession = Session.InitializingSession;
		        if (currentInitializingSession == null || !currentInitializingSession.SessionId.Equals(packet.SessionId))
		        {
                    // Falls back to the registered sessions when no session is initializing or the
                    // initializing one has a different id.
                    currentInitializingSession = SessionManager.GetSessionById(packet.SessionId);
		        }

                // A packet for a session that is gone, or has no notification service, is only
                // logged and then dropped.
                if (currentInitializingSession != null && currentInitializingSession.TransactionNotificationService != null)
                {
                    currentInitializingSession.TransactionNotificationService.EnqueuePacket(packet);
                }
                else
                {
                    Logger.DoLog(
                        Logger.LogLevel.Warn,
                        "Got update package #{0} for session with id '{1}' which is not active any more. Current Sessions: {2}",
                        packet.PacketNumer,packet.SessionId,SessionManager.SessionsString);
                }
			} catch ( Exception ex ) {
				// Every exception is logged and swallowed, so nothing is passed back to the
				// service through the callback.
				Logger.DoLog("ITransactionNotificationServiceCallback:TransactionComplete(): Got exception!", Logger.LogLevel.Error, ex);
			}
		}

        #region IDisposable Support

        /// <summary>
        /// Nothing is held to release, so this is empty.
        /// </summary>
        public void Dispose() {}
        #endregion

    }
}
