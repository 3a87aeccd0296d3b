using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Identity" /> object changes that were made by another user.
    /// </summary>
    public class RemoteObjectDeletedArgs : RemoteUpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// deleteObject is exposed as Identity; nothing here reads from it, unlike the local
        /// variant, which takes the session from it.
        /// </summary>
        internal RemoteObjectDeletedArgs(Identity user, Identity deleteObject, int transactionNumber)
            : base(user, transactionNumber)
        {
            Identity = deleteObject;
        }
    }
}
