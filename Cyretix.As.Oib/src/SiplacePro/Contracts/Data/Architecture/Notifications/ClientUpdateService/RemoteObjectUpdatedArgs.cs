/*
 * An obsolete remote update-event contract carrying an object Identity and a flag,
 * IsIdentityUpdate, that callers set after construction.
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
	public class RemoteObjectUpdatedArgs : RemoteUpdateEventArgs

    {
        /// <summary>Identity of the object</summary>
        [DataMemberAttribute()]
        public Identity Identity;

        /// <summary>
        /// Order 1 writes this flag after Identity, which has no Order. The constructor leaves it
        /// false, so it is true only if a caller sets it.
        /// </summary>
        [DataMemberAttribute(Order = 1)]
        public bool IsIdentityUpdate;

        public RemoteObjectUpdatedArgs(Identity identity)
        {
            Identity = identity;
        }
    }
}
