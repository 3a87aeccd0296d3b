using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Folder" /> object changes.
    /// </summary>
    public class FolderCreatedArgs : UpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        /// <summary>
        /// folder supplies the session and must be non-null; identity is only stored. The base
        /// always receives true for this local event.
        /// </summary>
        internal FolderCreatedArgs(Folder folder, Identity identity, int transactionNumber)
            : base(folder.SessionInstance, true, transactionNumber)
        {
            Folder = folder;
            Identity = identity;
        }
    }
}
