using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Folder" /> object changes that were made by another user.
    /// </summary>
    public class RemoteFolderUpdatedArgs : RemoteUpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        /// <summary>
        /// The acting user goes to the base; the folder's own session is never consulted, so folder
        /// and identity are kept as passed.
        /// </summary>
        internal RemoteFolderUpdatedArgs(Identity user, Folder folder, Identity identity, int transactionNumber)
            : base(user, transactionNumber)
        {
            Folder = folder;
            Identity = identity;
        }
    }
}
