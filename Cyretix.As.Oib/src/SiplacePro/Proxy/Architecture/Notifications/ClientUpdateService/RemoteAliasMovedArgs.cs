/*
 * Carries an alias move made by another user; unlike AliasMovedArgs, the RemoteUpdateEventArgs
 * base receives the user identity and transaction number directly, so no session is read from the
 * alias here.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    public class RemoteAliasMovedArgs : RemoteUpdateEventArgs
    {
        public readonly Alias Alias;
        public readonly FolderType FolderType;
        public readonly Identity Identity;

        internal RemoteAliasMovedArgs(Identity user, Alias alias, FolderType folderType, Identity identity, int transactionNumber)
            : base(user, transactionNumber)
        {
            Alias = alias;
            FolderType = folderType;
            Identity = identity;
        }
    }
}
