/*
 * Carries the notice that an alias was deleted, holding its id, folder type and identity; the
 * session passed to the UpdateEventArgs base is read from the identity, so the identity must not
 * be null.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    public class AliasDeletedArgs : UpdateEventArgs
    {
        // ReSharper disable once InconsistentNaming
        [Obsolete("Please use the new AliasID_Long property instead.")]
        public readonly int AliasID;

        // ReSharper disable once InconsistentNaming
        public readonly long AliasID_Long;
        public readonly FolderType FolderType;
        public readonly Identity Identity;

        internal AliasDeletedArgs(long aliasId, FolderType folderType, Identity identity, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            // The long field keeps the full id, while the int field below is only a cast of it and
            // cannot hold ids outside the int range.
            AliasID_Long = aliasId;
            // ReSharper disable once InconsistentNaming
            AliasID = (int)aliasId;
            FolderType = folderType;
            Identity = identity;
        }
    }
}
