using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing delete <see cref="Folder" /> object changes.
    /// </summary>
    public class FolderDeletedArgs : UpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        /// <summary>
        /// The deleted folder still provides the session, so it must be a non-null instance;
        /// identity is kept as passed.
        /// </summary>
        internal FolderDeletedArgs(Folder folder, Identity identity, int transactionNumber)
            : base(folder.SessionInstance, true, transactionNumber)
        {
            Folder = folder;
            Identity = identity;
        }
    }
}
