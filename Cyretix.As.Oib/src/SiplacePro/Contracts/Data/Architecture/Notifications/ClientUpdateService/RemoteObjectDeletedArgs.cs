/*
 * An obsolete remote update-event contract with a single serialized Identity field, filled from
 * the constructor argument.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>This class defines a remote object deleted Event (without parent information used to minimize the package sizes)</summary>
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class RemoteObjectDeletedArgs : RemoteUpdateEventArgs

    {
        [DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity Identity;

        /// <summary>
        /// Stores the identity unchanged. A null identity is kept and serialized as a nil element,
        /// so receivers may get this contract with no identity.
        /// </summary>
        public RemoteObjectDeletedArgs(Identity identity)
        {
            Identity = identity;
            
        }

    }
}
