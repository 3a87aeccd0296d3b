using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Represents a notification about the update of an identity.
    /// </summary>
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    public class IdentityUpdatedArgs : UpdateEventArgs
    {
        /// <summary>
        /// The identity data.
        /// </summary>
        [DataMember]
        public Identity Identity;

        /// <summary>
        /// Constructor for the identity updated args.
        /// </summary>
        /// <param name="identity">The identity data.</param>
        public IdentityUpdatedArgs(Identity identity)
        {
            // Here the Identity is the payload itself, while in the subscription notifications it
            // names the originating server. It is stored as passed, and null is accepted.
            Identity = identity;
        }
    }
}
