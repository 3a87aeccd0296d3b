/*
 * An obsolete remote update-event contract carrying a whole Folder object in its single DataMember
 * field.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class RemoteFolderDeletedArgs : RemoteUpdateEventArgs
    {
        [DataMemberAttribute()]
        public Folder Folder;

        /// <summary>
        /// Accepts any Folder reference, null included, and stores it as is.
        /// </summary>
        public RemoteFolderDeletedArgs(Folder folder)
         
        {
            Folder = folder;
            
        }

    }
}
