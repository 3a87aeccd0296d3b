/*
 * An obsolete remote update-event contract carrying an Alias object and an obsolete folder type,
 * both taken from its constructor.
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
	public class RemoteAliasMovedArgs : RemoteUpdateEventArgs
    {
        [DataMemberAttribute()]
        public Alias Alias;
        /// <summary>
        /// Though marked obsolete, FolderType keeps DataMember and is still written. With no Order
        /// set, members appear alphabetically, Alias first.
        /// </summary>
        [Obsolete]
        [DataMemberAttribute()]
        public FolderType FolderType;
        [Obsolete]
        public RemoteAliasMovedArgs(Alias alias, FolderType folderType)
        {
            Alias = alias;
            FolderType = folderType;
        }
    }
}
