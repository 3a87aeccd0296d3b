/*
 * An obsolete remote update-event contract with one serialized Folder field, assigned by the
 * constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class RemoteFolderUpdatedArgs : RemoteUpdateEventArgs
    {
        [DataMemberAttribute()]
        public Folder Folder;

        /// <summary>
        /// No parameterless constructor is declared. DataContractSerializer creates instances
        /// without calling a constructor, so deserialization still works.
        /// </summary>
        public RemoteFolderUpdatedArgs(Folder folder)
        {
            Folder = folder;
        }
    }
}
