using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Alias" /> object changes that were made by another user.
    /// </summary>
    public class RemoteAliasDeletedArgs : RemoteUpdateEventArgs
    {
        // ReSharper disable once InconsistentNaming
        [Obsolete("Please use the new AliasID_Long property instead.")]
        public readonly int AliasID;

        // ReSharper disable once InconsistentNaming
        public readonly long AliasID_Long;
        public readonly FolderType FolderType;
        public readonly Identity Identity;

        /// <summary>
        /// user goes to the remote base; identity and folderType are only stored, so this
        /// constructor dereferences no argument.
        /// </summary>
        internal RemoteAliasDeletedArgs(Identity user, long aliasID, FolderType folderType, Identity identity, int transactionNumber)
            : base(user, transactionNumber)
        {
            AliasID_Long = aliasID;
            // ReSharper disable once InconsistentNaming
            AliasID = (int)aliasID;
            FolderType = folderType;
            Identity = identity;
        }
    }
}
