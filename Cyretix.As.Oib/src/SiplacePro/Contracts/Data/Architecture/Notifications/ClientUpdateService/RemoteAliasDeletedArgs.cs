/*
 * An obsolete remote update-event contract carrying an integer alias id and a folder type, both
 * set by its constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class RemoteAliasDeletedArgs : RemoteUpdateEventArgs
    {
        [DataMemberAttribute()]
        public int AliasID;
       
        /// <summary>
        /// This member is obsolete but still has DataMember, so it stays part of the serialized
        /// contract.
        /// </summary>
        [Obsolete]
        [DataMemberAttribute()]
        public FolderType FolderType;

        [Obsolete]
        public RemoteAliasDeletedArgs(int aliasID, FolderType folderType)
        {
            // aliasID is stored without validation, so zero or negative ids pass through.
            AliasID = aliasID;
            FolderType = folderType;
        }
    }
}
