/*
 * An obsolete remote update-event payload with the same shape as RemoteAliasMovedArgs: an Alias
 * and an obsolete FolderType.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class RemoteAliasRenamedArgs : RemoteUpdateEventArgs
    {
        [DataMemberAttribute()]
        public Alias Alias;
        [Obsolete]
        [DataMemberAttribute()]
        public FolderType FolderType;
        /// <summary>
        /// Stores both arguments unchanged. A null alias is kept and serialized as a nil element.
        /// </summary>
        [Obsolete]
        public RemoteAliasRenamedArgs(Alias alias, FolderType folderType)
        {
            Alias = alias;
            FolderType = folderType;
        }
    }
}
