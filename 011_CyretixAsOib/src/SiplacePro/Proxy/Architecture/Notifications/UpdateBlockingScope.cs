/*
 * Disables the session's transaction notification service for as long as the object lives and
 * enables it again on Dispose, so it fits a using block around updates. A null session is rejected
 * before anything is disabled.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications {
    using System;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    public class UpdateBlockingScope : IDisposable {
        private Session _session;

        public UpdateBlockingScope(Session session) {
            if (session == null) throw new ArgumentNullException("session");

            _session = session;
            _session.TransactionNotificationService.Disable();
        }

        public void Dispose() {
            _session.TransactionNotificationService.Enable();
            _session = null;
        }
    }
}
