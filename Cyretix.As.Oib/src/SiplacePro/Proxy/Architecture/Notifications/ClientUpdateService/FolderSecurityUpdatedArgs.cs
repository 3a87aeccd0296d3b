using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing security update  <see cref="Folder" /> object changes.
    /// </summary>
    public class FolderSecurityUpdatedArgs : UpdateEventArgs
    {
        public readonly Folder Folder;

        /// <summary>
        /// Unlike the other folder events, no Identity is carried; folder alone supplies the
        /// session and must be non-null.
        /// </summary>
        internal FolderSecurityUpdatedArgs(Folder folder, int transactionNumber)
            : base(folder.SessionInstance, true, transactionNumber)
        {
            Folder = folder;
        }
    }
}
