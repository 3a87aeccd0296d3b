using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing delete <see cref="Folder" /> object changes that were made by another user.
    /// </summary>
    public class RemoteFolderDeletedArgs : RemoteUpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        /// <summary>
        /// deleteObject becomes Folder. Only user reaches the base; folder and identity are stored
        /// without being touched, so either may be null.
        /// </summary>
        internal RemoteFolderDeletedArgs(Identity user, Folder deleteObject, Identity identity, int transactionNumber)
            : base(user, transactionNumber)
        {
            Folder = deleteObject;
            Identity = identity;
        }
    }
}
