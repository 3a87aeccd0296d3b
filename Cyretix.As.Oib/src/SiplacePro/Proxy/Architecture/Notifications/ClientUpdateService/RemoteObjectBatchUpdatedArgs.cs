using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref=" SiplacePro" /> object changes that were made by another user.
    /// </summary>
    public class RemoteObjectBatchUpdatedArgs : RemoteUpdateEventArgs
    {
        /// <summary>
        /// No payload beyond the base: only the acting user and the transaction number are kept.
        /// </summary>
        internal RemoteObjectBatchUpdatedArgs(Identity userIdentity, int transactionNumber)
            : base(userIdentity, transactionNumber)
        {
        }
    }
}
