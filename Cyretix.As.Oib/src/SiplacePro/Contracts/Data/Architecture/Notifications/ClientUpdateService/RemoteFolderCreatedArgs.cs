/*
 * An obsolete remote update-event contract holding one Folder business object, set by the
 * constructor.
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
	public class RemoteFolderCreatedArgs : RemoteUpdateEventArgs
    {
        [DataMemberAttribute()]
        public Folder Folder;

        /// <summary>
        /// The Folder reference is stored without copying, so changes made to that folder before
        /// serialization are what get sent.
        /// </summary>
        public RemoteFolderCreatedArgs(Folder folder)
        {
            Folder = folder;
        }
    }
}
