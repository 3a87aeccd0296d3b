using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Scoped Update Blocking.
    /// </summary>
    public class UpdateBlockingScope : IDisposable
    {
        /// <summary>
        /// local session object
        /// </summary>
        private Session _session;

        /// <summary>
        /// Constructor called while preparing the scoped call.
        /// </summary>
        public UpdateBlockingScope(Session session)
        {
            if (session == null)
            {
                throw new ArgumentNullException("session");
            }

            _session = session;
            // Updates stay paused for the whole scope, so the scope must be disposed to resume
            // them.
            _session.TransactionNotificationService.Disable();
        }

        /// <summary>
        /// Called at the end of block exit.
        /// </summary>
        public void Dispose()
        {
            _session.TransactionNotificationService.Enable();
            // Clearing the reference means a second Dispose throws rather than enabling updates
            // twice.
            _session = null;
        }
    }
}
