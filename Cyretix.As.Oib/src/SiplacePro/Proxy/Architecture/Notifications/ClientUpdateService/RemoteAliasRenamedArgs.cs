/*
 * Carries an alias rename made by another user, holding the alias, folder type and identity; the
 * user identity and transaction number go straight to RemoteUpdateEventArgs, and no session is
 * read from the alias.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    public class RemoteAliasRenamedArgs : RemoteUpdateEventArgs
    {
        public readonly Alias Alias;
        public readonly FolderType FolderType;
        public readonly Identity Identity;

        internal RemoteAliasRenamedArgs(Identity user, Alias alias, FolderType folderType, Identity identity, int transactionNumber)
            : base(user, transactionNumber)
        {
            Alias = alias;
            FolderType = folderType;
            Identity = identity;
        }
    }
}
