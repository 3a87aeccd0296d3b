using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Folder" /> object changes that were made by another user.
    /// </summary>
    public class RemoteFolderCreatedArgs : RemoteUpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        /// <summary>
        /// createObject becomes Folder; the folder is not asked for its session here, the acting
        /// user is handed to the base instead.
        /// </summary>
        internal RemoteFolderCreatedArgs(Identity user, Folder createObject, Identity identity, int transactionNumber)
            : base(user, transactionNumber)
        {
            Folder = createObject;
            Identity = identity;
        }
    }
}
