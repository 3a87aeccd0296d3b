using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Alias" /> object changes.
    /// </summary>
    public class AliasRenamedArgs : UpdateEventArgs
    {
        public readonly Alias Alias;
        public readonly FolderType FolderType;
        public readonly Identity Identity;

        /// <summary>
        /// alias supplies the session and must not be null; identity is only stored, so a null
        /// identity reaches listeners unchanged.
        /// </summary>
        internal AliasRenamedArgs(Alias alias, FolderType folderType, Identity identity, int transactionNumber)
            : base(alias.SessionInstance, true, transactionNumber)
        {
            Alias = alias;
            FolderType = folderType;
            Identity = identity;
        }
    }
}
