/*
 * An obsolete remote update-event contract that defines no members. Its constructor only calls the
 * base one, so its serialized form is what RemoteUpdateEventArgs holds, under this type's contract
 * name.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class RemoteObjectBatchUpdatedArgs : RemoteUpdateEventArgs

    {
        public RemoteObjectBatchUpdatedArgs()
            : base()
        { }
    }
}
