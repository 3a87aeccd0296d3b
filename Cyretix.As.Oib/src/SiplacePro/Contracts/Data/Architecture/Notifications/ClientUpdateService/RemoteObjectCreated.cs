/*
 * An obsolete remote update-event contract holding one Identity set by its constructor. Unlike its
 * siblings, the type name lacks the Args suffix, and with no Name given that class name is also
 * its data contract name.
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
	public class RemoteObjectCreated : RemoteUpdateEventArgs
    {
        [DataMemberAttribute()]
        public Identity Identity;

        public RemoteObjectCreated(Identity identity)
        {
            Identity = identity;
        }
    }
}
