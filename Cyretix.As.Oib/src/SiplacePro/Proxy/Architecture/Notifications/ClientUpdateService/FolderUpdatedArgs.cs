using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Folder" /> object changes.
    /// </summary>
    public class FolderUpdatedArgs : UpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        /// <summary>
        /// folder is dereferenced for its session before any field is set, so null throws; identity
        /// is stored unchanged.
        /// </summary>
        internal FolderUpdatedArgs(Folder folder, Identity identity, int transactionNumber)
            : base(folder.SessionInstance, true, transactionNumber)
        {
            Folder = folder;
            Identity = identity;
        }
    }
}
