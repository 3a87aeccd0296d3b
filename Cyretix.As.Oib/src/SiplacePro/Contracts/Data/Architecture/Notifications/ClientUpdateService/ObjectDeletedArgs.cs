/*
 * Declares an obsolete wire notice that one object was deleted, carrying just that object's
 * identity; senders fill it through the constructor, and receivers get the same field from the
 * serializer.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class ObjectDeletedArgs : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.UpdateEventArgs

    {
        /// <summary>
        /// Only fields marked as data members are serialized, so this identity is the class's only
        /// payload of its own.
        /// </summary>
        [DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity Identity;

        /// <summary>
        /// Stores the identity as given, including null. The receiver gets exactly what the sender
        /// set here.
        /// </summary>
        public ObjectDeletedArgs(Identity identity)
        {
            Identity = identity;
        }
    }
}
