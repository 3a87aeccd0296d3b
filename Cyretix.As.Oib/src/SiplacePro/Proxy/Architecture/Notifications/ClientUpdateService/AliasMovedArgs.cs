using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Alias" /> object changes.
    /// </summary>
    public class AliasMovedArgs : UpdateEventArgs
    {
        public readonly Alias Alias;
        public readonly FolderType FolderType;
        public readonly Identity Identity;

        /// <summary>
        /// The session comes from alias, so alias must be non-null; identity is only stored and is
        /// never dereferenced here.
        /// </summary>
        internal AliasMovedArgs(Alias alias, FolderType folderType, Identity identity, int transactionNumber)
            : base(alias.SessionInstance, true, transactionNumber)
        {
            Alias = alias;
            FolderType = folderType;
            Identity = identity;
        }
    }
}
