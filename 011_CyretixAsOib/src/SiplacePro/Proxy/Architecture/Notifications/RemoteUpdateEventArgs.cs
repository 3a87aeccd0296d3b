/*
 * Event data naming the remote user behind an update; both constructors hand sessionId, false and
 * the transaction number to the base, differing only in how User is obtained.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Event data for an update made by a remote user
    /// </summary>
    public class RemoteUpdateEventArgs : UpdateEventArgs
    {
        /// <summary>
        /// User
        /// </summary>
        public readonly Identity User;

        internal RemoteUpdateEventArgs(int user, string sessionId, int transactionNumber)
            : base(sessionId, false, transactionNumber)
        {
            // The integer user is turned into an Identity by the session looked up from sessionId.
            this.User = SessionManager.GetSessionById(sessionId).GetIdentity(user);
        }
        internal RemoteUpdateEventArgs(Identity user, string sessionId, int transactionNumber)
            : base(sessionId, false, transactionNumber)
        {
            this.User = user;
        }

    }
}
